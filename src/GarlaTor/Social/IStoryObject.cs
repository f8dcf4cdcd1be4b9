namespace GarlaTor.Social
{
  /// <summary>
  /// Supplies title, description and image URL, each as a plain string.
  /// </summary>
  public interface IStoryObject
  {
    //Return the message of the story object
    string GetTitle();

    //Return the background information of the story
    string GetDescription();

    //Return the image url to be used for the story object in the format of a string
    string GetImageURL();
  }
}
