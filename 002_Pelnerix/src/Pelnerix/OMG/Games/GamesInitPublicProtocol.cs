#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public static partial class GamesInitPublicProtocol {
    #region Static variables
    internal readonly static object Descriptor;
    #endregion
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    static GamesInitPublicProtocol() {
      Descriptor = null;
    }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class PlayerReadyCmd : pb::GeneratedMessageLite<PlayerReadyCmd, PlayerReadyCmd.Builder> {
    public const string _messageId = "96e78812-266e-4df9-943d-c10e53dc0032";

    private PlayerReadyCmd() { }
    private static readonly PlayerReadyCmd defaultInstance = new PlayerReadyCmd().MakeReadOnly();
    private static readonly string[] _playerReadyCmdFieldNames = new string[] { "phase" };
    private static readonly uint[] _playerReadyCmdFieldTags = new uint[] { 8 };
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public static partial class Types {
      public enum PhaseDone {
        LOADING = 1,
        PLAYGROUND = 2,
        MULLIGAN = 3,
        SUMMONINGS_MOVEMENT = 4,
        DOFUS_COMPLETE = 5,
      }
      
    }
    #endregion
    
    public static PlayerReadyCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PlayerReadyCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PlayerReadyCmd ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int PhaseFieldNumber = 1;
    private bool hasPhase;
    private global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone phase_ = global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone.LOADING;
    public bool HasPhase {
      get { return hasPhase; }
    }
    public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone Phase {
      get { return phase_; }
    }

    public override bool IsInitialized {
      get {
        if (!hasPhase) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _playerReadyCmdFieldNames;
      if (hasPhase) {
        output.WriteEnum(1, field_names[0], (int) Phase, Phase);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasPhase) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Phase);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasPhase) hash ^= Phase.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      PlayerReadyCmd other = obj as PlayerReadyCmd;
      if (other == null) return false;
      if (hasPhase != other.hasPhase || (hasPhase && !Phase.Equals(other.Phase))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("phase", hasPhase, Phase, writer);
    }
    
    public static PlayerReadyCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PlayerReadyCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PlayerReadyCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PlayerReadyCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PlayerReadyCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PlayerReadyCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PlayerReadyCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PlayerReadyCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PlayerReadyCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PlayerReadyCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private PlayerReadyCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PlayerReadyCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerReadyCmd, Builder> {
      private bool resultIsReadOnly;
      private PlayerReadyCmd result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = PlayerReadyCmd.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PlayerReadyCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private PlayerReadyCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          PlayerReadyCmd original = result;
          result = new PlayerReadyCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PlayerReadyCmd MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = PlayerReadyCmd.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override PlayerReadyCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.DefaultInstance; }
      }
      
      public override PlayerReadyCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PlayerReadyCmd) {
          return MergeFrom((PlayerReadyCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PlayerReadyCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPhase) {
          Phase = other.Phase;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public bool HasPhase {
        get { return result.hasPhase; }
      }
      public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone Phase {
        get { return result.Phase; }
        set { SetPhase(value); }
      }
      public Builder SetPhase(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone value) {
        PrepareBuilder();
        result.hasPhase = true;
        result.phase_ = value;
        return this;
      }
      public Builder ClearPhase() {
        PrepareBuilder();
        result.hasPhase = false;
        result.phase_ = global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone.LOADING;
        return this;
      }
    }
    static PlayerReadyCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class CardInfo : pb::GeneratedMessageLite<CardInfo, CardInfo.Builder> {
    private CardInfo() { }
    private static readonly CardInfo defaultInstance = new CardInfo().MakeReadOnly();
    private static readonly string[] _cardInfoFieldNames = new string[] { "cardInstanceId", "tradingCardId" };
    private static readonly uint[] _cardInfoFieldTags = new uint[] { 16, 8 };
    
    public static CardInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CardInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CardInfo ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return null; }
    }
    
    public const int TradingCardIdFieldNumber = 1;
    private bool hasTradingCardId;
    private uint tradingCardId_;
    public bool HasTradingCardId {
      get { return hasTradingCardId; }
    }
    [global::System.CLSCompliant(false)]
    public uint TradingCardId {
      get { return tradingCardId_; }
    }
    
    public const int CardInstanceIdFieldNumber = 2;
    private bool hasCardInstanceId;
    private int cardInstanceId_;
    public bool HasCardInstanceId {
      get { return hasCardInstanceId; }
    }
    public int CardInstanceId {
      get { return cardInstanceId_; }
    }
    
    public override bool IsInitialized {
      get {
        if (!hasTradingCardId) return false;
        if (!hasCardInstanceId) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cardInfoFieldNames;
      if (hasTradingCardId) {
        output.WriteUInt32(1, field_names[1], TradingCardId);
      }
      if (hasCardInstanceId) {
        output.WriteInt32(2, field_names[0], CardInstanceId);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasTradingCardId) {
          size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
        }
        if (hasCardInstanceId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, CardInstanceId);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
      if (hasCardInstanceId) hash ^= cardInstanceId_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      CardInfo other = obj as CardInfo;
      if (other == null) return false;
      if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
      if (hasCardInstanceId != other.hasCardInstanceId || (hasCardInstanceId && !cardInstanceId_.Equals(other.cardInstanceId_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
      PrintField("cardInstanceId", hasCardInstanceId, cardInstanceId_, writer);
    }
    
    public static CardInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CardInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CardInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CardInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CardInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CardInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CardInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CardInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CardInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CardInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private CardInfo MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CardInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<CardInfo, Builder> {
      private bool resultIsReadOnly;
      private CardInfo result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = CardInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CardInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private CardInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          CardInfo original = result;
          result = new CardInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CardInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = CardInfo.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override CardInfo DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.DefaultInstance; }
      }
      
      public override CardInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CardInfo) {
          return MergeFrom((CardInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(CardInfo other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTradingCardId) {
          TradingCardId = other.TradingCardId;
        }
        if (other.HasCardInstanceId) {
          CardInstanceId = other.CardInstanceId;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string field_name;
        uint tag;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cardInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cardInfoFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
              break;
            }
            case 16: {
              result.hasCardInstanceId = input.ReadInt32(ref result.cardInstanceId_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasTradingCardId {
        get { return result.hasTradingCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return result.TradingCardId; }
        set { SetTradingCardId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTradingCardId(uint value) {
        PrepareBuilder();
        result.hasTradingCardId = true;
        result.tradingCardId_ = value;
        return this;
      }
      public Builder ClearTradingCardId() {
        PrepareBuilder();
        result.hasTradingCardId = false;
        result.tradingCardId_ = 0;
        return this;
      }
      
      public bool HasCardInstanceId {
        get { return result.hasCardInstanceId; }
      }
      public int CardInstanceId {
        get { return result.CardInstanceId; }
        set { SetCardInstanceId(value); }
      }
      public Builder SetCardInstanceId(int value) {
        PrepareBuilder();
        result.hasCardInstanceId = true;
        result.cardInstanceId_ = value;
        return this;
      }
      public Builder ClearCardInstanceId() {
        PrepareBuilder();
        result.hasCardInstanceId = false;
        result.cardInstanceId_ = 0;
        return this;
      }
    }
    static CardInfo() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class MulliganStartEvent : pb::GeneratedMessageLite<MulliganStartEvent, MulliganStartEvent.Builder> {
    public const string _messageId = "d38852d4-af8f-4d8a-ab02-2ab43049f237";

    private MulliganStartEvent() { }
    private static readonly MulliganStartEvent defaultInstance = new MulliganStartEvent().MakeReadOnly();
    private static readonly string[] _mulliganStartEventFieldNames = new string[] { "cardInfos" };
    private static readonly uint[] _mulliganStartEventFieldTags = new uint[] { 10 };
    
    public static MulliganStartEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MulliganStartEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MulliganStartEvent ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int CardInfosFieldNumber = 1;
    private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> cardInfos_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo>();
    public scg::IList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> CardInfosList {
      get { return cardInfos_; }
    }
    public int CardInfosCount {
      get { return cardInfos_.Count; }
    }
    public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo GetCardInfos(int index) {
      return cardInfos_[index];
    }
    
    public override bool IsInitialized {
      get {
        foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo element in CardInfosList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _mulliganStartEventFieldNames;
      if (cardInfos_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], cardInfos_);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo element in CardInfosList) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(CardInfo i in cardInfos_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      MulliganStartEvent other = obj as MulliganStartEvent;
      if (other == null) return false;
      if(cardInfos_.Count != other.cardInfos_.Count) return false;
      for(int ix=0; ix < cardInfos_.Count; ix++)
        if(!cardInfos_[ix].Equals(other.cardInfos_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("cardInfos", cardInfos_, writer);
    }
    
    public static MulliganStartEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganStartEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganStartEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganStartEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganStartEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganStartEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganStartEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static MulliganStartEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganStartEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganStartEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private MulliganStartEvent MakeReadOnly() {
      cardInfos_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MulliganStartEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganStartEvent, Builder> {
      private bool resultIsReadOnly;
      private MulliganStartEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = MulliganStartEvent.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MulliganStartEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private MulliganStartEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          MulliganStartEvent original = result;
          result = new MulliganStartEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override MulliganStartEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = MulliganStartEvent.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override MulliganStartEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganStartEvent.DefaultInstance; }
      }
      
      public override MulliganStartEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MulliganStartEvent) {
          return MergeFrom((MulliganStartEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(MulliganStartEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganStartEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.cardInfos_.Count != 0) {
          result.cardInfos_.Add(other.cardInfos_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string field_name;
        uint tag;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mulliganStartEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mulliganStartEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              input.ReadMessageArray(tag, field_name, result.cardInfos_, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> CardInfosList {
        get { return PrepareBuilder().cardInfos_; }
      }
      public int CardInfosCount {
        get { return result.CardInfosCount; }
      }
      public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo GetCardInfos(int index) {
        return result.GetCardInfos(index);
      }
      public Builder SetCardInfos(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cardInfos_[index] = value;
        return this;
      }
      public Builder SetCardInfos(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cardInfos_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCardInfos(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cardInfos_.Add(value);
        return this;
      }
      public Builder AddCardInfos(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cardInfos_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCardInfos(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> values) {
        PrepareBuilder();
        result.cardInfos_.Add(values);
        return this;
      }
      public Builder ClearCardInfos() {
        PrepareBuilder();
        result.cardInfos_.Clear();
        return this;
      }
    }
    static MulliganStartEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class MulliganChoiceCmd : pb::GeneratedMessageLite<MulliganChoiceCmd, MulliganChoiceCmd.Builder> {
    public const string _messageId = "41491efb-eb48-4300-947e-0b1e766065fe";

    private MulliganChoiceCmd() { }
    private static readonly MulliganChoiceCmd defaultInstance = new MulliganChoiceCmd().MakeReadOnly();
    private static readonly string[] _mulliganChoiceCmdFieldNames = new string[] { "cardIds" };
    private static readonly uint[] _mulliganChoiceCmdFieldTags = new uint[] { 10 };
    
    public static MulliganChoiceCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MulliganChoiceCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MulliganChoiceCmd ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int CardIdsFieldNumber = 1;
    private pbc::PopsicleList<int> cardIds_ = new pbc::PopsicleList<int>();
    public scg::IList<int> CardIdsList {
      get { return pbc::Lists.AsReadOnly(cardIds_); }
    }
    public int CardIdsCount {
      get { return cardIds_.Count; }
    }
    public int GetCardIds(int index) {
      return cardIds_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _mulliganChoiceCmdFieldNames;
      if (cardIds_.Count > 0) {
        output.WritePackedInt32Array(1, field_names[0], cardIdsMemoizedSerializedSize, cardIds_);
      }
    }
    
    private int cardIdsMemoizedSerializedSize;
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          int dataSize = 0;
          foreach (int element in CardIdsList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          if (cardIds_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          cardIdsMemoizedSerializedSize = dataSize;
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(int i in cardIds_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      MulliganChoiceCmd other = obj as MulliganChoiceCmd;
      if (other == null) return false;
      if(cardIds_.Count != other.cardIds_.Count) return false;
      for(int ix=0; ix < cardIds_.Count; ix++)
        if(!cardIds_[ix].Equals(other.cardIds_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("cardIds", cardIds_, writer);
    }
    
    public static MulliganChoiceCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganChoiceCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private MulliganChoiceCmd MakeReadOnly() {
      cardIds_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MulliganChoiceCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganChoiceCmd, Builder> {
      private bool resultIsReadOnly;
      private MulliganChoiceCmd result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = MulliganChoiceCmd.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MulliganChoiceCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private MulliganChoiceCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          MulliganChoiceCmd original = result;
          result = new MulliganChoiceCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override MulliganChoiceCmd MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = MulliganChoiceCmd.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override MulliganChoiceCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganChoiceCmd.DefaultInstance; }
      }
      
      public override MulliganChoiceCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MulliganChoiceCmd) {
          return MergeFrom((MulliganChoiceCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(MulliganChoiceCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganChoiceCmd.DefaultInstance) return this;
        PrepareBuilder();
        if (other.cardIds_.Count != 0) {
          result.cardIds_.Add(other.cardIds_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string field_name;
        uint tag;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mulliganChoiceCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mulliganChoiceCmdFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8:
            case 10: {
              input.ReadInt32Array(tag, field_name, result.cardIds_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public pbc::IPopsicleList<int> CardIdsList {
        get { return PrepareBuilder().cardIds_; }
      }
      public int CardIdsCount {
        get { return result.CardIdsCount; }
      }
      public int GetCardIds(int index) {
        return result.GetCardIds(index);
      }
      public Builder SetCardIds(int index, int value) {
        PrepareBuilder();
        result.cardIds_[index] = value;
        return this;
      }
      public Builder AddCardIds(int value) {
        PrepareBuilder();
        result.cardIds_.Add(value);
        return this;
      }
      public Builder AddRangeCardIds(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.cardIds_.Add(values);
        return this;
      }
      public Builder ClearCardIds() {
        PrepareBuilder();
        result.cardIds_.Clear();
        return this;
      }
    }
    static MulliganChoiceCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class MulliganDoneEvent : pb::GeneratedMessageLite<MulliganDoneEvent, MulliganDoneEvent.Builder> {
    public const string _messageId = "6dee92f4-5db9-446e-9973-72a2596915c2";

    private MulliganDoneEvent() { }
    private static readonly MulliganDoneEvent defaultInstance = new MulliganDoneEvent().MakeReadOnly();
    private static readonly string[] _mulliganDoneEventFieldNames = new string[] { "additionalCards", "cardAdded", "cardRemovedIds" };
    private static readonly uint[] _mulliganDoneEventFieldTags = new uint[] { 26, 18, 10 };
    
    public static MulliganDoneEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MulliganDoneEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MulliganDoneEvent ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int CardRemovedIdsFieldNumber = 1;
    private pbc::PopsicleList<int> cardRemovedIds_ = new pbc::PopsicleList<int>();
    public scg::IList<int> CardRemovedIdsList {
      get { return pbc::Lists.AsReadOnly(cardRemovedIds_); }
    }
    public int CardRemovedIdsCount {
      get { return cardRemovedIds_.Count; }
    }
    public int GetCardRemovedIds(int index) {
      return cardRemovedIds_[index];
    }
    
    public const int CardAddedFieldNumber = 2;
    private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> cardAdded_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo>();
    public scg::IList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> CardAddedList {
      get { return cardAdded_; }
    }
    public int CardAddedCount {
      get { return cardAdded_.Count; }
    }
    public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo GetCardAdded(int index) {
      return cardAdded_[index];
    }
    
    public const int AdditionalCardsFieldNumber = 3;
    private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> additionalCards_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo>();
    public scg::IList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> AdditionalCardsList {
      get { return additionalCards_; }
    }
    public int AdditionalCardsCount {
      get { return additionalCards_.Count; }
    }
    public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo GetAdditionalCards(int index) {
      return additionalCards_[index];
    }
    
    public override bool IsInitialized {
      get {
        foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo element in CardAddedList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo element in AdditionalCardsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _mulliganDoneEventFieldNames;
      if (cardRemovedIds_.Count > 0) {
        output.WritePackedInt32Array(1, field_names[2], cardRemovedIdsMemoizedSerializedSize, cardRemovedIds_);
      }
      if (cardAdded_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], cardAdded_);
      }
      if (additionalCards_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], additionalCards_);
      }
    }
    
    private int cardRemovedIdsMemoizedSerializedSize;
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          int dataSize = 0;
          foreach (int element in CardRemovedIdsList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          if (cardRemovedIds_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          cardRemovedIdsMemoizedSerializedSize = dataSize;
        }
        foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo element in CardAddedList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo element in AdditionalCardsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(int i in cardRemovedIds_)
        hash ^= i.GetHashCode();
      foreach(CardInfo i in cardAdded_)
        hash ^= i.GetHashCode();
      foreach(CardInfo i in additionalCards_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      MulliganDoneEvent other = obj as MulliganDoneEvent;
      if (other == null) return false;
      if(cardRemovedIds_.Count != other.cardRemovedIds_.Count) return false;
      for(int ix=0; ix < cardRemovedIds_.Count; ix++)
        if(!cardRemovedIds_[ix].Equals(other.cardRemovedIds_[ix])) return false;
      if(cardAdded_.Count != other.cardAdded_.Count) return false;
      for(int ix=0; ix < cardAdded_.Count; ix++)
        if(!cardAdded_[ix].Equals(other.cardAdded_[ix])) return false;
      if(additionalCards_.Count != other.additionalCards_.Count) return false;
      for(int ix=0; ix < additionalCards_.Count; ix++)
        if(!additionalCards_[ix].Equals(other.additionalCards_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("cardRemovedIds", cardRemovedIds_, writer);
      PrintField("cardAdded", cardAdded_, writer);
      PrintField("additionalCards", additionalCards_, writer);
    }
    
    public static MulliganDoneEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganDoneEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganDoneEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganDoneEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganDoneEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganDoneEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganDoneEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static MulliganDoneEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganDoneEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganDoneEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private MulliganDoneEvent MakeReadOnly() {
      cardRemovedIds_.MakeReadOnly();
      cardAdded_.MakeReadOnly();
      additionalCards_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MulliganDoneEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganDoneEvent, Builder> {
      private bool resultIsReadOnly;
      private MulliganDoneEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = MulliganDoneEvent.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MulliganDoneEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private MulliganDoneEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          MulliganDoneEvent original = result;
          result = new MulliganDoneEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override MulliganDoneEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = MulliganDoneEvent.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override MulliganDoneEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganDoneEvent.DefaultInstance; }
      }
      
      public override MulliganDoneEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MulliganDoneEvent) {
          return MergeFrom((MulliganDoneEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(MulliganDoneEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganDoneEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.cardRemovedIds_.Count != 0) {
          result.cardRemovedIds_.Add(other.cardRemovedIds_);
        }
        if (other.cardAdded_.Count != 0) {
          result.cardAdded_.Add(other.cardAdded_);
        }
        if (other.additionalCards_.Count != 0) {
          result.additionalCards_.Add(other.additionalCards_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string field_name;
        uint tag;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mulliganDoneEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mulliganDoneEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8:
            case 10: {
              input.ReadInt32Array(tag, field_name, result.cardRemovedIds_);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.cardAdded_, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.additionalCards_, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public pbc::IPopsicleList<int> CardRemovedIdsList {
        get { return PrepareBuilder().cardRemovedIds_; }
      }
      public int CardRemovedIdsCount {
        get { return result.CardRemovedIdsCount; }
      }
      public int GetCardRemovedIds(int index) {
        return result.GetCardRemovedIds(index);
      }
      public Builder SetCardRemovedIds(int index, int value) {
        PrepareBuilder();
        result.cardRemovedIds_[index] = value;
        return this;
      }
      public Builder AddCardRemovedIds(int value) {
        PrepareBuilder();
        result.cardRemovedIds_.Add(value);
        return this;
      }
      public Builder AddRangeCardRemovedIds(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.cardRemovedIds_.Add(values);
        return this;
      }
      public Builder ClearCardRemovedIds() {
        PrepareBuilder();
        result.cardRemovedIds_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> CardAddedList {
        get { return PrepareBuilder().cardAdded_; }
      }
      public int CardAddedCount {
        get { return result.CardAddedCount; }
      }
      public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo GetCardAdded(int index) {
        return result.GetCardAdded(index);
      }
      public Builder SetCardAdded(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cardAdded_[index] = value;
        return this;
      }
      public Builder SetCardAdded(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cardAdded_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCardAdded(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cardAdded_.Add(value);
        return this;
      }
      public Builder AddCardAdded(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cardAdded_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCardAdded(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> values) {
        PrepareBuilder();
        result.cardAdded_.Add(values);
        return this;
      }
      public Builder ClearCardAdded() {
        PrepareBuilder();
        result.cardAdded_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> AdditionalCardsList {
        get { return PrepareBuilder().additionalCards_; }
      }
      public int AdditionalCardsCount {
        get { return result.AdditionalCardsCount; }
      }
      public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo GetAdditionalCards(int index) {
        return result.GetAdditionalCards(index);
      }
      public Builder SetAdditionalCards(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.additionalCards_[index] = value;
        return this;
      }
      public Builder SetAdditionalCards(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.additionalCards_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAdditionalCards(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.additionalCards_.Add(value);
        return this;
      }
      public Builder AddAdditionalCards(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.additionalCards_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAdditionalCards(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.CardInfo> values) {
        PrepareBuilder();
        result.additionalCards_.Add(values);
        return this;
      }
      public Builder ClearAdditionalCards() {
        PrepareBuilder();
        result.additionalCards_.Clear();
        return this;
      }
    }
    static MulliganDoneEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class MulliganDoneByOpponentEvent : pb::GeneratedMessageLite<MulliganDoneByOpponentEvent, MulliganDoneByOpponentEvent.Builder> {
    public const string _messageId = "0af95a15-1d78-45ac-a2a1-765e48ffff5e";

    private MulliganDoneByOpponentEvent() { }
    private static readonly MulliganDoneByOpponentEvent defaultInstance = new MulliganDoneByOpponentEvent().MakeReadOnly();
    private static readonly string[] _mulliganDoneByOpponentEventFieldNames = new string[] { "additionalCardsCount", "cardsChangedCount", "finalCardsIds", "playerIndex" };
    private static readonly uint[] _mulliganDoneByOpponentEventFieldTags = new uint[] { 24, 16, 34, 8 };
    
    public static MulliganDoneByOpponentEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MulliganDoneByOpponentEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MulliganDoneByOpponentEvent ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int PlayerIndexFieldNumber = 1;
    private bool hasPlayerIndex;
    private int playerIndex_;
    public bool HasPlayerIndex {
      get { return hasPlayerIndex; }
    }
    public int PlayerIndex {
      get { return playerIndex_; }
    }
    
    public const int CardsChangedCountFieldNumber = 2;
    private bool hasCardsChangedCount;
    private int cardsChangedCount_;
    public bool HasCardsChangedCount {
      get { return hasCardsChangedCount; }
    }
    public int CardsChangedCount {
      get { return cardsChangedCount_; }
    }
    
    public const int AdditionalCardsCountFieldNumber = 3;
    private bool hasAdditionalCardsCount;
    private int additionalCardsCount_;
    public bool HasAdditionalCardsCount {
      get { return hasAdditionalCardsCount; }
    }
    public int AdditionalCardsCount {
      get { return additionalCardsCount_; }
    }
    
    public const int FinalCardsIdsFieldNumber = 4;
    private pbc::PopsicleList<int> finalCardsIds_ = new pbc::PopsicleList<int>();
    public scg::IList<int> FinalCardsIdsList {
      get { return pbc::Lists.AsReadOnly(finalCardsIds_); }
    }
    public int FinalCardsIdsCount {
      get { return finalCardsIds_.Count; }
    }
    public int GetFinalCardsIds(int index) {
      return finalCardsIds_[index];
    }
    
    public override bool IsInitialized {
      get {
        if (!hasPlayerIndex) return false;
        if (!hasCardsChangedCount) return false;
        if (!hasAdditionalCardsCount) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _mulliganDoneByOpponentEventFieldNames;
      if (hasPlayerIndex) {
        output.WriteInt32(1, field_names[3], PlayerIndex);
      }
      if (hasCardsChangedCount) {
        output.WriteInt32(2, field_names[1], CardsChangedCount);
      }
      if (hasAdditionalCardsCount) {
        output.WriteInt32(3, field_names[0], AdditionalCardsCount);
      }
      if (finalCardsIds_.Count > 0) {
        output.WritePackedInt32Array(4, field_names[2], finalCardsIdsMemoizedSerializedSize, finalCardsIds_);
      }
    }
    
    private int finalCardsIdsMemoizedSerializedSize;
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasPlayerIndex) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerIndex);
        }
        if (hasCardsChangedCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, CardsChangedCount);
        }
        if (hasAdditionalCardsCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, AdditionalCardsCount);
        }
        {
          int dataSize = 0;
          foreach (int element in FinalCardsIdsList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          if (finalCardsIds_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          finalCardsIdsMemoizedSerializedSize = dataSize;
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasPlayerIndex) hash ^= playerIndex_.GetHashCode();
      if (hasCardsChangedCount) hash ^= cardsChangedCount_.GetHashCode();
      if (hasAdditionalCardsCount) hash ^= additionalCardsCount_.GetHashCode();
      foreach(int i in finalCardsIds_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      MulliganDoneByOpponentEvent other = obj as MulliganDoneByOpponentEvent;
      if (other == null) return false;
      if (hasPlayerIndex != other.hasPlayerIndex || (hasPlayerIndex && !playerIndex_.Equals(other.playerIndex_))) return false;
      if (hasCardsChangedCount != other.hasCardsChangedCount || (hasCardsChangedCount && !cardsChangedCount_.Equals(other.cardsChangedCount_))) return false;
      if (hasAdditionalCardsCount != other.hasAdditionalCardsCount || (hasAdditionalCardsCount && !additionalCardsCount_.Equals(other.additionalCardsCount_))) return false;
      if(finalCardsIds_.Count != other.finalCardsIds_.Count) return false;
      for(int ix=0; ix < finalCardsIds_.Count; ix++)
        if(!finalCardsIds_[ix].Equals(other.finalCardsIds_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("playerIndex", hasPlayerIndex, playerIndex_, writer);
      PrintField("cardsChangedCount", hasCardsChangedCount, cardsChangedCount_, writer);
      PrintField("additionalCardsCount", hasAdditionalCardsCount, additionalCardsCount_, writer);
      PrintField("finalCardsIds", finalCardsIds_, writer);
    }
    
    public static MulliganDoneByOpponentEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganDoneByOpponentEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private MulliganDoneByOpponentEvent MakeReadOnly() {
      finalCardsIds_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MulliganDoneByOpponentEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganDoneByOpponentEvent, Builder> {
      private bool resultIsReadOnly;
      private MulliganDoneByOpponentEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = MulliganDoneByOpponentEvent.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MulliganDoneByOpponentEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private MulliganDoneByOpponentEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          MulliganDoneByOpponentEvent original = result;
          result = new MulliganDoneByOpponentEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override MulliganDoneByOpponentEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = MulliganDoneByOpponentEvent.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override MulliganDoneByOpponentEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganDoneByOpponentEvent.DefaultInstance; }
      }
      
      public override MulliganDoneByOpponentEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MulliganDoneByOpponentEvent) {
          return MergeFrom((MulliganDoneByOpponentEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(MulliganDoneByOpponentEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganDoneByOpponentEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPlayerIndex) {
          PlayerIndex = other.PlayerIndex;
        }
        if (other.HasCardsChangedCount) {
          CardsChangedCount = other.CardsChangedCount;
        }
        if (other.HasAdditionalCardsCount) {
          AdditionalCardsCount = other.AdditionalCardsCount;
        }
        if (other.finalCardsIds_.Count != 0) {
          result.finalCardsIds_.Add(other.finalCardsIds_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string field_name;
        uint tag;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mulliganDoneByOpponentEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mulliganDoneByOpponentEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasPlayerIndex = input.ReadInt32(ref result.playerIndex_);
              break;
            }
            case 16: {
              result.hasCardsChangedCount = input.ReadInt32(ref result.cardsChangedCount_);
              break;
            }
            case 24: {
              result.hasAdditionalCardsCount = input.ReadInt32(ref result.additionalCardsCount_);
              break;
            }
            case 32:
            case 34: {
              input.ReadInt32Array(tag, field_name, result.finalCardsIds_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasPlayerIndex {
        get { return result.hasPlayerIndex; }
      }
      public int PlayerIndex {
        get { return result.PlayerIndex; }
        set { SetPlayerIndex(value); }
      }
      public Builder SetPlayerIndex(int value) {
        PrepareBuilder();
        result.hasPlayerIndex = true;
        result.playerIndex_ = value;
        return this;
      }
      public Builder ClearPlayerIndex() {
        PrepareBuilder();
        result.hasPlayerIndex = false;
        result.playerIndex_ = 0;
        return this;
      }
      
      public bool HasCardsChangedCount {
        get { return result.hasCardsChangedCount; }
      }
      public int CardsChangedCount {
        get { return result.CardsChangedCount; }
        set { SetCardsChangedCount(value); }
      }
      public Builder SetCardsChangedCount(int value) {
        PrepareBuilder();
        result.hasCardsChangedCount = true;
        result.cardsChangedCount_ = value;
        return this;
      }
      public Builder ClearCardsChangedCount() {
        PrepareBuilder();
        result.hasCardsChangedCount = false;
        result.cardsChangedCount_ = 0;
        return this;
      }
      
      public bool HasAdditionalCardsCount {
        get { return result.hasAdditionalCardsCount; }
      }
      public int AdditionalCardsCount {
        get { return result.AdditionalCardsCount; }
        set { SetAdditionalCardsCount(value); }
      }
      public Builder SetAdditionalCardsCount(int value) {
        PrepareBuilder();
        result.hasAdditionalCardsCount = true;
        result.additionalCardsCount_ = value;
        return this;
      }
      public Builder ClearAdditionalCardsCount() {
        PrepareBuilder();
        result.hasAdditionalCardsCount = false;
        result.additionalCardsCount_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<int> FinalCardsIdsList {
        get { return PrepareBuilder().finalCardsIds_; }
      }
      public int FinalCardsIdsCount {
        get { return result.FinalCardsIdsCount; }
      }
      public int GetFinalCardsIds(int index) {
        return result.GetFinalCardsIds(index);
      }
      public Builder SetFinalCardsIds(int index, int value) {
        PrepareBuilder();
        result.finalCardsIds_[index] = value;
        return this;
      }
      public Builder AddFinalCardsIds(int value) {
        PrepareBuilder();
        result.finalCardsIds_.Add(value);
        return this;
      }
      public Builder AddRangeFinalCardsIds(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.finalCardsIds_.Add(values);
        return this;
      }
      public Builder ClearFinalCardsIds() {
        PrepareBuilder();
        result.finalCardsIds_.Clear();
        return this;
      }
    }
    static MulliganDoneByOpponentEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class MulliganWarnEndEvent : pb::GeneratedMessageLite<MulliganWarnEndEvent, MulliganWarnEndEvent.Builder> {
    public const string _messageId = "758f7308-28ac-4a12-99c6-cddf2ba76d42";

    private MulliganWarnEndEvent() { }
    private static readonly MulliganWarnEndEvent defaultInstance = new MulliganWarnEndEvent().MakeReadOnly();
    private static readonly string[] _mulliganWarnEndEventFieldNames = new string[] { "timeRemainingMs" };
    private static readonly uint[] _mulliganWarnEndEventFieldTags = new uint[] { 8 };
    
    public static MulliganWarnEndEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MulliganWarnEndEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MulliganWarnEndEvent ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int TimeRemainingMsFieldNumber = 1;
    private bool hasTimeRemainingMs;
    private int timeRemainingMs_;
    public bool HasTimeRemainingMs {
      get { return hasTimeRemainingMs; }
    }
    public int TimeRemainingMs {
      get { return timeRemainingMs_; }
    }
    
    public override bool IsInitialized {
      get {
        if (!hasTimeRemainingMs) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _mulliganWarnEndEventFieldNames;
      if (hasTimeRemainingMs) {
        output.WriteInt32(1, field_names[0], TimeRemainingMs);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasTimeRemainingMs) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, TimeRemainingMs);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTimeRemainingMs) hash ^= timeRemainingMs_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      MulliganWarnEndEvent other = obj as MulliganWarnEndEvent;
      if (other == null) return false;
      if (hasTimeRemainingMs != other.hasTimeRemainingMs || (hasTimeRemainingMs && !timeRemainingMs_.Equals(other.timeRemainingMs_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("timeRemainingMs", hasTimeRemainingMs, timeRemainingMs_, writer);
    }
    
    public static MulliganWarnEndEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MulliganWarnEndEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private MulliganWarnEndEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MulliganWarnEndEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganWarnEndEvent, Builder> {
      private bool resultIsReadOnly;
      private MulliganWarnEndEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = MulliganWarnEndEvent.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MulliganWarnEndEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private MulliganWarnEndEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          MulliganWarnEndEvent original = result;
          result = new MulliganWarnEndEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override MulliganWarnEndEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = MulliganWarnEndEvent.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override MulliganWarnEndEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganWarnEndEvent.DefaultInstance; }
      }
      
      public override MulliganWarnEndEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MulliganWarnEndEvent) {
          return MergeFrom((MulliganWarnEndEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(MulliganWarnEndEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganWarnEndEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTimeRemainingMs) {
          TimeRemainingMs = other.TimeRemainingMs;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string field_name;
        uint tag;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mulliganWarnEndEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mulliganWarnEndEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasTimeRemainingMs = input.ReadInt32(ref result.timeRemainingMs_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasTimeRemainingMs {
        get { return result.hasTimeRemainingMs; }
      }
      public int TimeRemainingMs {
        get { return result.TimeRemainingMs; }
        set { SetTimeRemainingMs(value); }
      }
      public Builder SetTimeRemainingMs(int value) {
        PrepareBuilder();
        result.hasTimeRemainingMs = true;
        result.timeRemainingMs_ = value;
        return this;
      }
      public Builder ClearTimeRemainingMs() {
        PrepareBuilder();
        result.hasTimeRemainingMs = false;
        result.timeRemainingMs_ = 0;
        return this;
      }
    }
    static MulliganWarnEndEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class DofusPlacementEvent : pb::GeneratedMessageLite<DofusPlacementEvent, DofusPlacementEvent.Builder> {
    public const string _messageId = "9ba2118d-6f57-4c72-a1b8-b1b7021a6c03";

    private DofusPlacementEvent() { }
    private static readonly DofusPlacementEvent defaultInstance = new DofusPlacementEvent().MakeReadOnly();
    private static readonly string[] _dofusPlacementEventFieldNames = new string[] { "myDofuses", "myDofusesIds", "opponentDofusesIds" };
    private static readonly uint[] _dofusPlacementEventFieldTags = new uint[] { 26, 10, 18 };
    
    public static DofusPlacementEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DofusPlacementEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override DofusPlacementEvent ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int MyDofusesIdsFieldNumber = 1;
    private pbc::PopsicleList<int> myDofusesIds_ = new pbc::PopsicleList<int>();
    public scg::IList<int> MyDofusesIdsList {
      get { return pbc::Lists.AsReadOnly(myDofusesIds_); }
    }
    public int MyDofusesIdsCount {
      get { return myDofusesIds_.Count; }
    }
    public int GetMyDofusesIds(int index) {
      return myDofusesIds_[index];
    }
    
    public const int OpponentDofusesIdsFieldNumber = 2;
    private pbc::PopsicleList<int> opponentDofusesIds_ = new pbc::PopsicleList<int>();
    public scg::IList<int> OpponentDofusesIdsList {
      get { return pbc::Lists.AsReadOnly(opponentDofusesIds_); }
    }
    public int OpponentDofusesIdsCount {
      get { return opponentDofusesIds_.Count; }
    }
    public int GetOpponentDofusesIds(int index) {
      return opponentDofusesIds_[index];
    }
    
    public const int MyDofusesFieldNumber = 3;
    private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition> myDofuses_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition>();
    public scg::IList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition> MyDofusesList {
      get { return myDofuses_; }
    }
    public int MyDofusesCount {
      get { return myDofuses_.Count; }
    }
    public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition GetMyDofuses(int index) {
      return myDofuses_[index];
    }
    
    public override bool IsInitialized {
      get {
        foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition element in MyDofusesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _dofusPlacementEventFieldNames;
      if (myDofusesIds_.Count > 0) {
        output.WritePackedInt32Array(1, field_names[1], myDofusesIdsMemoizedSerializedSize, myDofusesIds_);
      }
      if (opponentDofusesIds_.Count > 0) {
        output.WritePackedInt32Array(2, field_names[2], opponentDofusesIdsMemoizedSerializedSize, opponentDofusesIds_);
      }
      if (myDofuses_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], myDofuses_);
      }
    }
    
    private int myDofusesIdsMemoizedSerializedSize;
    private int opponentDofusesIdsMemoizedSerializedSize;
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          int dataSize = 0;
          foreach (int element in MyDofusesIdsList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          if (myDofusesIds_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          myDofusesIdsMemoizedSerializedSize = dataSize;
          {
            int dataSize_ = 0;
            foreach (int element in OpponentDofusesIdsList) {
              dataSize_ += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize_;
            if (opponentDofusesIds_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize_);
            }
            opponentDofusesIdsMemoizedSerializedSize = dataSize_;
            foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition element in MyDofusesList) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(int i in myDofusesIds_)
        hash ^= i.GetHashCode();
      foreach(int i in opponentDofusesIds_)
        hash ^= i.GetHashCode();
      foreach(DofusPosition i in myDofuses_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      DofusPlacementEvent other = obj as DofusPlacementEvent;
      if (other == null) return false;
      if(myDofusesIds_.Count != other.myDofusesIds_.Count) return false;
      for(int ix=0; ix < myDofusesIds_.Count; ix++)
        if(!myDofusesIds_[ix].Equals(other.myDofusesIds_[ix])) return false;
      if(opponentDofusesIds_.Count != other.opponentDofusesIds_.Count) return false;
      for(int ix=0; ix < opponentDofusesIds_.Count; ix++)
        if(!opponentDofusesIds_[ix].Equals(other.opponentDofusesIds_[ix])) return false;
      if(myDofuses_.Count != other.myDofuses_.Count) return false;
      for(int ix=0; ix < myDofuses_.Count; ix++)
        if(!myDofuses_[ix].Equals(other.myDofuses_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("myDofusesIds", myDofusesIds_, writer);
      PrintField("opponentDofusesIds", opponentDofusesIds_, writer);
      PrintField("myDofuses", myDofuses_, writer);
    }
    
    public static DofusPlacementEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DofusPlacementEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DofusPlacementEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DofusPlacementEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DofusPlacementEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DofusPlacementEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DofusPlacementEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static DofusPlacementEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DofusPlacementEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DofusPlacementEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private DofusPlacementEvent MakeReadOnly() {
      myDofusesIds_.MakeReadOnly();
      opponentDofusesIds_.MakeReadOnly();
      myDofuses_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DofusPlacementEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<DofusPlacementEvent, Builder> {
      private bool resultIsReadOnly;
      private DofusPlacementEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DofusPlacementEvent.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DofusPlacementEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private DofusPlacementEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          DofusPlacementEvent original = result;
          result = new DofusPlacementEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DofusPlacementEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DofusPlacementEvent.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override DofusPlacementEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance; }
      }
      
      public override DofusPlacementEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is DofusPlacementEvent) {
          return MergeFrom((DofusPlacementEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(DofusPlacementEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.myDofusesIds_.Count != 0) {
          result.myDofusesIds_.Add(other.myDofusesIds_);
        }
        if (other.opponentDofusesIds_.Count != 0) {
          result.opponentDofusesIds_.Add(other.opponentDofusesIds_);
        }
        if (other.myDofuses_.Count != 0) {
          result.myDofuses_.Add(other.myDofuses_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string field_name;
        uint tag;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dofusPlacementEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dofusPlacementEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8:
            case 10: {
              input.ReadInt32Array(tag, field_name, result.myDofusesIds_);
              break;
            }
            case 16:
            case 18: {
              input.ReadInt32Array(tag, field_name, result.opponentDofusesIds_);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.myDofuses_, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public pbc::IPopsicleList<int> MyDofusesIdsList {
        get { return PrepareBuilder().myDofusesIds_; }
      }
      public int MyDofusesIdsCount {
        get { return result.MyDofusesIdsCount; }
      }
      public int GetMyDofusesIds(int index) {
        return result.GetMyDofusesIds(index);
      }
      public Builder SetMyDofusesIds(int index, int value) {
        PrepareBuilder();
        result.myDofusesIds_[index] = value;
        return this;
      }
      public Builder AddMyDofusesIds(int value) {
        PrepareBuilder();
        result.myDofusesIds_.Add(value);
        return this;
      }
      public Builder AddRangeMyDofusesIds(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.myDofusesIds_.Add(values);
        return this;
      }
      public Builder ClearMyDofusesIds() {
        PrepareBuilder();
        result.myDofusesIds_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<int> OpponentDofusesIdsList {
        get { return PrepareBuilder().opponentDofusesIds_; }
      }
      public int OpponentDofusesIdsCount {
        get { return result.OpponentDofusesIdsCount; }
      }
      public int GetOpponentDofusesIds(int index) {
        return result.GetOpponentDofusesIds(index);
      }
      public Builder SetOpponentDofusesIds(int index, int value) {
        PrepareBuilder();
        result.opponentDofusesIds_[index] = value;
        return this;
      }
      public Builder AddOpponentDofusesIds(int value) {
        PrepareBuilder();
        result.opponentDofusesIds_.Add(value);
        return this;
      }
      public Builder AddRangeOpponentDofusesIds(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.opponentDofusesIds_.Add(values);
        return this;
      }
      public Builder ClearOpponentDofusesIds() {
        PrepareBuilder();
        result.opponentDofusesIds_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition> MyDofusesList {
        get { return PrepareBuilder().myDofuses_; }
      }
      public int MyDofusesCount {
        get { return result.MyDofusesCount; }
      }
      public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition GetMyDofuses(int index) {
        return result.GetMyDofuses(index);
      }
      public Builder SetMyDofuses(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.myDofuses_[index] = value;
        return this;
      }
      public Builder SetMyDofuses(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.myDofuses_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddMyDofuses(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.myDofuses_.Add(value);
        return this;
      }
      public Builder AddMyDofuses(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.myDofuses_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeMyDofuses(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition> values) {
        PrepareBuilder();
        result.myDofuses_.Add(values);
        return this;
      }
      public Builder ClearMyDofuses() {
        PrepareBuilder();
        result.myDofuses_.Clear();
        return this;
      }
    }
    static DofusPlacementEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  #if !FULL_GOOGLE_PROTOBUF_LITE
  #if !SILVERLIGHT
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  #endif
  #endif
  public sealed partial class DofusPosition : pb::GeneratedMessageLite<DofusPosition, DofusPosition.Builder> {
    private DofusPosition() { }
    private static readonly DofusPosition defaultInstance = new DofusPosition().MakeReadOnly();
    private static readonly string[] _dofusPositionFieldNames = new string[] { "dofusTradingCard", "rowIndex" };
    private static readonly uint[] _dofusPositionFieldTags = new uint[] { 8, 16 };
    
    public static DofusPosition DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DofusPosition DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override DofusPosition ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return null; }
    }
    
    public const int DofusTradingCardFieldNumber = 1;
    private bool hasDofusTradingCard;
    private uint dofusTradingCard_;
    public bool HasDofusTradingCard {
      get { return hasDofusTradingCard; }
    }
    [global::System.CLSCompliant(false)]
    public uint DofusTradingCard {
      get { return dofusTradingCard_; }
    }
    
    public const int RowIndexFieldNumber = 2;
    private bool hasRowIndex;
    private int rowIndex_;
    public bool HasRowIndex {
      get { return hasRowIndex; }
    }
    public int RowIndex {
      get { return rowIndex_; }
    }
    
    public override bool IsInitialized {
      get {
        if (!hasDofusTradingCard) return false;
        if (!hasRowIndex) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _dofusPositionFieldNames;
      if (hasDofusTradingCard) {
        output.WriteUInt32(1, field_names[0], DofusTradingCard);
      }
      if (hasRowIndex) {
        output.WriteInt32(2, field_names[1], RowIndex);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasDofusTradingCard) {
          size += pb::CodedOutputStream.ComputeUInt32Size(1, DofusTradingCard);
        }
        if (hasRowIndex) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, RowIndex);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasDofusTradingCard) hash ^= dofusTradingCard_.GetHashCode();
      if (hasRowIndex) hash ^= rowIndex_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      DofusPosition other = obj as DofusPosition;
      if (other == null) return false;
      if (hasDofusTradingCard != other.hasDofusTradingCard || (hasDofusTradingCard && !dofusTradingCard_.Equals(other.dofusTradingCard_))) return false;
      if (hasRowIndex != other.hasRowIndex || (hasRowIndex && !rowIndex_.Equals(other.rowIndex_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("dofusTradingCard", hasDofusTradingCard, dofusTradingCard_, writer);
      PrintField("rowIndex", hasRowIndex, rowIndex_, writer);
    }
    
    public static DofusPosition ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DofusPosition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DofusPosition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DofusPosition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DofusPosition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DofusPosition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DofusPosition ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static DofusPosition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DofusPosition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DofusPosition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private DofusPosition MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DofusPosition prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    #if !FULL_GOOGLE_PROTOBUF_LITE
    #if !SILVERLIGHT
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    #endif
    #endif
    public sealed partial class Builder : pb::GeneratedBuilderLite<DofusPosition, Builder> {
      private bool resultIsReadOnly;
      private DofusPosition result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DofusPosition.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DofusPosition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private DofusPosition PrepareBuilder() {
        if (resultIsReadOnly) {
          DofusPosition original = result;
          result = new DofusPosition();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DofusPosition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DofusPosition.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override DofusPosition DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition.DefaultInstance; }
      }
      
      public override DofusPosition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is DofusPosition) {
          return MergeFrom((DofusPosition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(DofusPosition other) {
        if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPosition.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDofusTradingCard) {
          DofusTradingCard = other.DofusTradingCard;
        }
        if (other.HasRowIndex) {
          RowIndex = other.RowIndex;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string field_name;
        uint tag;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dofusPositionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dofusPositionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasDofusTradingCard = input.ReadUInt32(ref result.dofusTradingCard_);
              break;
            }
            case 16: {
              result.hasRowIndex = input.ReadInt32(ref result.rowIndex_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasDofusTradingCard {
        get { return result.hasDofusTradingCard; }
      }
      [global::System.CLSCompliant(false)]
      public uint DofusTradingCard {
        get { return result.DofusTradingCard; }
        set { SetDofusTradingCard(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDofusTradingCard(uint value) {
        PrepareBuilder();
        result.hasDofusTradingCard = true;
        result.dofusTradingCard_ = value;
        return this;
      }
      public Builder ClearDofusTradingCard() {
        PrepareBuilder();
        result.hasDofusTradingCard = false;
        result.dofusTradingCard_ = 0;
        return this;
      }
      
      public bool HasRowIndex {
        get { return result.hasRowIndex; }
      }
      public int RowIndex {
        get { return result.RowIndex; }
        set { SetRowIndex(value); }
      }
      public Builder SetRowIndex(int value) {
        PrepareBuilder();
        result.hasRowIndex = true;
        result.rowIndex_ = value;
        return this;
      }
      public Builder ClearRowIndex() {
        PrepareBuilder();
        result.hasRowIndex = false;
        result.rowIndex_ = 0;
        return this;
      }
    }
    static DofusPosition() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
    }
  }
  
  #endregion
  
  }
}

#endregion Designer generated code
