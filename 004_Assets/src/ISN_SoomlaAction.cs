/// <summary>
/// Five social actions numbered 0 to 4, from UPDATE_STATUS to GET_FEED.
/// </summary>
public enum ISN_SoomlaAction : int {
    UPDATE_STATUS = 0,
    UPDATE_STORY = 1,
    UPLOAD_IMAGE = 2,
    GET_CONTACTS = 3,
    GET_FEED = 4,
}
