/// <summary>
/// Invite responses; Accepted is 0 and therefore the default value.
/// </summary>
public enum GK_InviteRecipientResponse
{
    Accepted,
    Declined,
    Failed,
    Incompatible,
    UnableToConnect,
    NoAnswer,
}
