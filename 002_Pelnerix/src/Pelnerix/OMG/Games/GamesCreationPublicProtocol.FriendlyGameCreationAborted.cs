/*
 * Defines two lite protocol-buffer messages for friendly game creation: an event that carries a
 * friend name and an abort reason, and a command that carries only a friend name. Each message is
 * built through its nested Builder. The Builder holds its result copy-on-write: it shares a
 * read-only instance until the first setter or merge, then copies into a fresh one. Parsing
 * creates a new Builder, merges the input and calls BuildParsed. WriteTo and SerializedSize emit
 * and measure only fields whose has-flag is set, and IsInitialized requires every field of a
 * message to be set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesCreationPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendlyGameCreationAbortedEvent :
        pb::GeneratedMessageLite<FriendlyGameCreationAbortedEvent, FriendlyGameCreationAbortedEvent.Builder> {
      /// <summary>
      /// Returned by the MessageId override; the command type below returns its own separate
      /// constant.
      /// </summary>
      public const string _messageId = "d24aa6db-bebf-4bfe-9952-507c6cb215f5";
      /// <summary>
      /// Field numbers on the wire. WriteTo and SerializedSize pass the same numbers as literals,
      /// so a change here must be made there too.
      /// </summary>
      public const int FriendNameFieldNumber = 1;
      public const int ReasonFieldNumber = 2;

      private FriendlyGameCreationAbortedEvent() { }
      /// <summary>
      /// Shared instance with both has-flags false. New builders start from it, and the typed
      /// MergeFrom treats it, by reference, as a source with nothing to copy.
      /// </summary>
      private static readonly FriendlyGameCreationAbortedEvent defaultInstance = new FriendlyGameCreationAbortedEvent().MakeReadOnly();

      /// <summary>
      /// Records whether the field was set, separately from its value, so a value that is set
      /// explicitly still counts as present for IsInitialized, Equals and WriteTo.
      /// </summary>
      private bool hasFriendName;
      private string friendName_ = "";
      public bool HasFriendName {
        get { return hasFriendName; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string FriendName {
        get { return friendName_; }
      }

      private bool hasReason;
      /// <summary>
      /// Unset reads as NO_REASON, so callers must check HasReason to tell an unsent reason from an
      /// explicit NO_REASON.
      /// </summary>
      private global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason reason_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason.NO_REASON;
      public bool HasReason {
        get { return hasReason; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason Reason {
        get { return reason_; }
      }

      public static FriendlyGameCreationAbortedEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override FriendlyGameCreationAbortedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FriendlyGameCreationAbortedEvent ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Both fields are required. For example, a message with FriendName set and Reason unset
      /// returns false here.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFriendName) return false;
          if (!hasReason) return false;
          return true;
        }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here computes and caches the size before any bytes are written.
        int size = SerializedSize;
        // field_names[0] and field_names[1] pair with field numbers 1 and 2, so reordering the
        // names array breaks that pairing.
        string[] field_names = _friendlyGameCreationAbortedEventFieldNames;
        if (hasFriendName) {
          output.WriteString(1, field_names[0], FriendName);
        }
        if (hasReason) {
          // The enum is written as its integer value and is also passed as the enum value itself.
          output.WriteEnum(2, field_names[1], (int) Reason, Reason);
        }
      }
      /// <summary>
      /// -1 marks a size not yet computed, since any real size is zero or more.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Worked example: FriendName "Ann" costs 1 tag byte, 1 length byte and 3 bytes, so 5.
          // Reason CANCEL (4) costs 1 tag byte and 1 varint byte, so 2. The total is 7, and a
          // message with neither field set has size 0.
          size = 0;
          if (hasFriendName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendName);
          }
          if (hasReason) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Reason);
          }
          // The size is cached for the life of the instance, which relies on the fields not
          // changing after the size is first read.
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        // Starts from the runtime type's hash and XORs in the hash of each set field. Unset fields
        // add nothing, which matches Equals ignoring their stored values.
        int hash = GetType().GetHashCode();
        if (hasFriendName) hash ^= friendName_.GetHashCode();
        if (hasReason) hash ^= reason_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        FriendlyGameCreationAbortedEvent other = obj as FriendlyGameCreationAbortedEvent;
        if (other == null) return false;
        // Each field must have the same has-flag on both sides, and values are compared only when
        // set. For example, FriendName "x" on one side and unset on the other makes them unequal,
        // while two unset fields are equal whatever they store.
        if (hasFriendName != other.hasFriendName || (hasFriendName && !friendName_.Equals(other.friendName_))) return false;
        if (hasReason != other.hasReason || (hasReason && !reason_.Equals(other.reason_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendName", hasFriendName, friendName_, writer);
        PrintField("reason", hasReason, reason_, writer);
      }
      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload takes the same path. Each creates a fresh
      /// Builder, merges the input (using the given extension registry where one is passed) and
      /// finishes with BuildParsed; only the input source differs.
      /// </summary>
      public static FriendlyGameCreationAbortedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix first, so several messages can be read one after another from
      /// the same stream.
      /// </summary>
      public static FriendlyGameCreationAbortedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }

      /// <summary>
      /// Returns the same instance. Whether a message may still change is tracked by the Builder's
      /// resultIsReadOnly flag, not by the message.
      /// </summary>
      private FriendlyGameCreationAbortedEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The returned builder shares this instance until its first change, so ToBuilder by itself
      /// copies nothing.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendlyGameCreationAbortedEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyGameCreationAbortedEvent, Builder> {
        /// <summary>
        /// True while result may be shared: the default instance, a prototype, or a message already
        /// handed out by BuildPartial. Every mutation must first pass through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private FriendlyGameCreationAbortedEvent result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendlyGameCreationAbortedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Copy-on-write step: when result is shared, it is replaced with a new instance and the
        /// old fields are copied in. The flag is cleared before MergeFrom because MergeFrom calls
        /// PrepareBuilder itself and would otherwise re-enter this branch without end. If the
        /// original is the default instance, MergeFrom returns at once and the new instance keeps
        /// its defaults.
        /// </summary>
        private FriendlyGameCreationAbortedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendlyGameCreationAbortedEvent original = result;
            result = new FriendlyGameCreationAbortedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Any access through MessageBeingBuilt forces a private copy, so the base builder can read
        /// or change it without touching a shared message.
        /// </summary>
        protected override FriendlyGameCreationAbortedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops any private copy and points back at the shared default instance without
        /// allocating.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders. A private result is copied through
        /// MergeFrom, so the two builders never share an instance they can change.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else  {
            return new Builder().MergeFrom(result);
          }
        }

        public override FriendlyGameCreationAbortedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.DefaultInstance; }
        }

        /// <summary>
        /// Does not check IsInitialized. Afterwards the builder treats result as shared, so a later
        /// setter copies it instead of changing the message just returned. For example,
        /// BuildPartial, then SetReason(TIMEOUT), then BuildPartial again yields two distinct
        /// messages.
        /// </summary>
        public override FriendlyGameCreationAbortedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Sources of the same type take the field-by-field overload below, and other message types
        /// fall through to the base implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendlyGameCreationAbortedEvent) {
            return MergeFrom((FriendlyGameCreationAbortedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies only the fields set on other, each overwriting the builder's value; unset fields
        /// leave the builder alone. For example, a builder holding "a" and CANCEL merged with a
        /// message that has only Reason TIMEOUT ends with "a" and TIMEOUT. The reference check
        /// against DefaultInstance skips the copy entirely.
        /// </summary>
        public override Builder MergeFrom(FriendlyGameCreationAbortedEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendName) {
            // Goes through the property setter, so SetFriendName's null check and has-flag update
            // apply.
            FriendName = other.FriendName;
          }
          if (other.HasReason) {
            Reason = other.Reason;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Merges with the empty extension registry.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public bool HasFriendName {
          get { return result.hasFriendName; }
        }
        public string FriendName {
          get { return result.FriendName; }
          set { SetFriendName(value); }
        }
        public Builder SetFriendName(string value) {
          // Null is rejected before PrepareBuilder, so a failed call leaves the builder as it was.
          // An empty string is accepted and still marks the field as set.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendName = true;
          result.friendName_ = value;
          return this;
        }
        public Builder ClearFriendName() {
          PrepareBuilder();
          // Restores the unset state, which makes the message uninitialized again.
          result.hasFriendName = false;
          result.friendName_ = "";
          return this;
        }

        public bool HasReason {
          get { return result.hasReason; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason Reason {
          get { return result.Reason; }
          set { SetReason(value); }
        }
        /// <summary>
        /// The value is stored as given, with no range check, so an integer cast to Reason outside
        /// the declared members is kept as is.
        /// </summary>
        public Builder SetReason(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason value) {
          PrepareBuilder();
          result.hasReason = true;
          result.reason_ = value;
          return this;
        }
        public Builder ClearReason() {
          PrepareBuilder();
          // Leaves the field unset with NO_REASON stored, which differs from SetReason(NO_REASON)
          // because HasReason becomes false.
          result.hasReason = false;
          result.reason_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason.NO_REASON;
          return this;
        }
      }
      static FriendlyGameCreationAbortedEvent() {
        // Reading GamesCreationPublicProtocol.Descriptor runs the outer class's static
        // initialization before this type is first used; the comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// The declared values run from 1 to 8 with no zero member, so default(Reason) is 0 rather
        /// than NO_REASON. That is why reason_ is initialized explicitly.
        /// </summary>
        public enum Reason {
          NO_REASON = 1, OPPONENT_NOT_FOUNT = 2, OPPONENT_DECLINE = 3, CANCEL = 4, 
          OPPONENT_GONE = 5, TIMEOUT = 6, ALREADY_IN_GAME = 7, OPPONENT_ALREADY_IN_GAME = 8, 
        }
        
      }
      
      /// <summary>
      /// Names passed to WriteTo, indexed in field-number order.
      /// </summary>
      static readonly string[] _friendlyGameCreationAbortedEventFieldNames = new string[] { "friendName", "reason" };
      static readonly uint[] _friendlyGameCreationAbortedEventFieldTags = new uint[] { 10, 16 };
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CancelFriendlyGameCreationCmd :
        pb::GeneratedMessageLite<CancelFriendlyGameCreationCmd, CancelFriendlyGameCreationCmd.Builder> {
      /// <summary>
      /// Identifier returned by this command's MessageId, separate from the event's constant.
      /// </summary>
      public const string _messageId = "73559238-fbbc-4ccf-8988-af344c5d7eb1";
      public const int FriendNameFieldNumber = 1;

      private CancelFriendlyGameCreationCmd() { }
      /// <summary>
      /// Shared instance with the field unset, which new builders of this command start from.
      /// </summary>
      private static readonly CancelFriendlyGameCreationCmd defaultInstance = new CancelFriendlyGameCreationCmd().MakeReadOnly();
      private static readonly string[] _cancelFriendlyGameCreationCmdFieldNames = new string[] { "friendName" };
      private static readonly uint[] _cancelFriendlyGameCreationCmdFieldTags = new uint[] { 10 };

      private bool hasFriendName;
      private string friendName_ = "";
      public bool HasFriendName {
        get { return hasFriendName; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string FriendName {
        get { return friendName_; }
      }

      public static CancelFriendlyGameCreationCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override CancelFriendlyGameCreationCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CancelFriendlyGameCreationCmd ThisMessage {
        get { return this; }
      }

      public override bool IsInitialized {
        get {
          // The single friend name field is required, so a command without it is not initialized.
          if (!hasFriendName) return false;
          return true;
        }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Computes and caches the size before writing, as the event's WriteTo does.
        int size = SerializedSize;
        string[] field_names = _cancelFriendlyGameCreationCmdFieldNames;
        if (hasFriendName) {
          output.WriteString(1, field_names[0], FriendName);
        }
      }
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Uses the same caching scheme as the event. For example, FriendName "Ann" gives 1 + 1 +
          // 3 = 5 bytes, and an unset name gives 0.
          size = 0;
          if (hasFriendName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendName);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Only a set friend name is mixed into the hash, which keeps it consistent with Equals.
        if (hasFriendName) hash ^= friendName_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        CancelFriendlyGameCreationCmd other = obj as CancelFriendlyGameCreationCmd;
        if (other == null) return false;
        // The has-flags must match, and the names are compared only when set.
        if (hasFriendName != other.hasFriendName || (hasFriendName && !friendName_.Equals(other.friendName_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendName", hasFriendName, friendName_, writer);
      }
      /// <summary>
      /// Every parse overload of this command follows the same path as the event's: a fresh
      /// Builder, a merge of the input, then BuildParsed.
      /// </summary>
      public static CancelFriendlyGameCreationCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }

      private CancelFriendlyGameCreationCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CancelFriendlyGameCreationCmd prototype) {
        return new Builder(prototype);
      }
      static CancelFriendlyGameCreationCmd() {
        // Runs the outer class's static initialization through Descriptor before this type is
        // first used; the result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CancelFriendlyGameCreationCmd, Builder> {
        private bool resultIsReadOnly;
        private CancelFriendlyGameCreationCmd result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CancelFriendlyGameCreationCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Same copy-on-write step as the event's builder: the flag is cleared before copying in
        /// the fields from the shared original.
        /// </summary>
        private CancelFriendlyGameCreationCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CancelFriendlyGameCreationCmd original = result;
            result = new CancelFriendlyGameCreationCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override CancelFriendlyGameCreationCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default instance, dropping any private copy.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result and copies a private one, so the two builders never share an
        /// instance they can change.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else  {
            return new Builder().MergeFrom(result);
          }
        }

        public override CancelFriendlyGameCreationCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd.DefaultInstance; }
        }

        /// <summary>
        /// Hands out result and marks it shared, so a later change copies first instead of altering
        /// the returned command.
        /// </summary>
        public override CancelFriendlyGameCreationCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Sources of the same type go to the typed overload, and others go to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CancelFriendlyGameCreationCmd) {
            return MergeFrom((CancelFriendlyGameCreationCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
      }
    }

    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
