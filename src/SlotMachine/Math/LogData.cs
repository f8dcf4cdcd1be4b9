using System.Collections.Generic;

namespace SlotMachine.Math
{
  // Represents the type of math values in a spin setup
  public enum LogDataType : int
  {
    /// <summary>
    /// REEL_SETTINGS is 0; SPIN_SETTINGS 1 and REEL_RESULTS 2 follow.
    /// </summary>
    REEL_SETTINGS = 0,
    SPIN_SETTINGS,
    REEL_RESULTS
  }

  public interface ILogData
  {
    //Get the Log Data Type
    LogDataType GetDataType();

    //Setup the Log Data based on the values used for the spin
    void SetupData();
    
    //Get the MathData as Dictionary<Key, Value>, send to MathAPI
    Dictionary<string, string> GetLogData();
    /// <summary>
    /// Looks up one value by key as an int, unlike the string dictionary.
    /// </summary>
    int GetData(string key);

    //Get a CSV Formatted Data; Format "key,value"
    string GetData_CSVFormat();
    string GetData_ViewerFormat();
  }
}
