/*
 * Load and save contract for local files with optional cipher keys; the generic loads require a
 * parameterless constructor, which lets an implementation create default instances.
 */
namespace GarlaTor.Storage
{
  public interface ILocalStorage
  {
    T LoadUserData<T>(string filename = "", bool generateDefault = true, string cipherKey = "") where T : new();

    T LoadData<T>(string filename = "", string cipherKey = "") where T : new();

    string LoadData(string filename, string cipheryKey = "", bool forceCipherKey = false);

    bool SaveUserData(object dataObject, string filename = "");

    bool SaveUserData(object dataObject, string filename, string cipheryKey, bool optimizeFileSave, bool optimizedCryptography);

    void FlushData();
  }
}
