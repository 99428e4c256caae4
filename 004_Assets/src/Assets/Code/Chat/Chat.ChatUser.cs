/*
 * Chat participant identified only by NameUID, which is fixed to the constructor's name.
 * DisplayedName starts equal to it but may change, and neither it, Group nor Mute affects equality
 * or hashing.
 */
using System;
using Assets.Code.Core;

namespace Assets.Code.Chat
{
	public class ChatUser
	{
        public bool Mute { get; set; }
        public readonly string NameUID;
        public readonly string Group;
	    public string DisplayedName;

        public ChatUser(string name, string group = "")
        {
            DisplayedName = name;
            NameUID = name;
            Group = group;
        }

	    protected bool Equals(ChatUser other)
	    {
	        return string.Equals(NameUID, other.NameUID);
	    }

	    public override bool Equals(object obj)
	    {
	        if (ReferenceEquals(null, obj)) return false;
	        if (ReferenceEquals(this, obj)) return true;
	        // An exact type match is required, so a ChatUser never equals a subclass instance with
	        // the same NameUID.
	        if (obj.GetType() != GetType()) return false;
	        return Equals((ChatUser) obj);
	    }

	    public override int GetHashCode()
	    {
	        return NameUID.GetHashCode();
	    }
	}
}
