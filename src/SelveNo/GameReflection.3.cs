// The messages of game.proto that the other files of its output lack, generated from the descriptor in GameReflection.cs.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  /// Message tied to OPCODE_GAME.OpRegister, with seven fields numbered 1 to 7. Each field starts
  /// at its proto3 default (0, "" or empty bytes). Defaults are never written, so a receiver cannot
  /// tell a field set to its default from one never sent.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpRegister)]
  public sealed class RegisterMsg : pb::IMessage<RegisterMsg> {
    /// <summary>
    /// One parser serves all callers. Its factory builds a fresh RegisterMsg for every parse, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<RegisterMsg> _parser = new pb::MessageParser<RegisterMsg>(() => new RegisterMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RegisterMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index is this message's position in the descriptor held by GameReflection. It must
      // match the order of messages there, or this class reads its fields from another message's
      // descriptor. Every Descriptor getter below follows the same rule with its own index.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RegisterMsg() {
    }

    /// <summary>
    /// The copy constructor copies field by field. Strings and ByteString values are immutable, so
    /// the copy and the original can share those references without one seeing the other's changes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RegisterMsg(RegisterMsg other) : this() {
      state_ = other.state_;
      type_ = other.type_;
      name_ = other.name_;
      idKey_ = other.idKey_;
      nickname_ = other.nickname_;
      pwdHash_ = other.pwdHash_;
      id_ = other.id_;
    }

    /// <summary>
    /// Clone goes through the copy constructor, so the result is independent of this instance for
    /// every field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RegisterMsg Clone() {
      return new RegisterMsg(this);
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 1;
    private uint state_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// Strings default to "" rather than null. That way the Length checks in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom never meet a null.
    /// </summary>
    private string type_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Type {
      get { return type_; }
      set {
        // A null value throws ArgumentNullException. Assign "" to clear the field.
        type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 3;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "id_key" field.</summary>
    public const int IdKeyFieldNumber = 4;
    /// <summary>
    /// The default is ByteString.Empty. A zero-length key is not written, so on the wire it cannot
    /// be told apart from an absent one.
    /// </summary>
    private pb::ByteString idKey_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString IdKey {
      get { return idKey_; }
      set {
        // A null value throws ArgumentNullException. Assign ByteString.Empty to clear the field.
        idKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "nickname" field.</summary>
    public const int NicknameFieldNumber = 5;
    private string nickname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Nickname {
      get { return nickname_; }
      set {
        nickname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "pwd_hash" field.</summary>
    public const int PwdHashFieldNumber = 6;
    /// <summary>
    /// Same default as IdKey: an empty PwdHash is not written and reads back as ByteString.Empty.
    /// </summary>
    private pb::ByteString pwdHash_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString PwdHash {
      get { return pwdHash_; }
      set {
        pwdHash_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 7;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RegisterMsg);
    }

    /// <summary>
    /// Compares field by field, by value. ByteString's != compares contents, so two keys parsed
    /// separately from the same bytes are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RegisterMsg other) {
      // A null argument is never equal. This also covers the object overload, whose "as" cast
      // yields null for any other type.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself without any field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (State != other.State) return false;
      if (Type != other.Type) return false;
      if (Name != other.Name) return false;
      if (IdKey != other.IdKey) return false;
      if (Nickname != other.Nickname) return false;
      if (PwdHash != other.PwdHash) return false;
      if (Id != other.Id) return false;
      return true;
    }

    /// <summary>
    /// The hash XORs together the hashes of the non-default fields, starting from 1. A uint hashes
    /// to its own value, so equal field hashes cancel: State = 7 and Id = 7 give 1 ^ 7 ^ 7 = 1, the
    /// same as an empty message. Equal messages still always hash equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (State != 0) hash ^= State.GetHashCode();
      if (Type.Length != 0) hash ^= Type.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (IdKey.Length != 0) hash ^= IdKey.GetHashCode();
      if (Nickname.Length != 0) hash ^= Nickname.GetHashCode();
      if (PwdHash.Length != 0) hash ^= PwdHash.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Produces JSON text for logs and debugging. Only non-default fields appear, and the bytes
    /// fields IdKey and PwdHash appear as base64.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields are written in ascending field number, each as a tag followed by its value, and
    /// defaults are skipped. Tag = field number × 8 + wire type, with wire type 0 for varints and 2
    /// for length-delimited values. So 8 is field 1 as a varint, 18 is field 2 as a string (2 × 8 +
    /// 2), 34 is field 4 as bytes, and 56 is field 7 as a varint.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A State of 0 is not sent; the receiver reads it as 0 either way.
      if (State != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(State);
      }
      if (Type.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Type);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (IdKey.Length != 0) {
        output.WriteRawTag(34);
        output.WriteBytes(IdKey);
      }
      if (Nickname.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Nickname);
      }
      if (PwdHash.Length != 0) {
        output.WriteRawTag(50);
        output.WriteBytes(PwdHash);
      }
      if (Id != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(Id);
      }
    }

    /// <summary>
    /// Must count exactly the bytes WriteTo emits, under the same conditions, because the size is
    /// used to frame and allocate the output. Each present field costs one tag byte plus its
    /// payload. State = 300 takes 1 + 2 = 3 bytes, since 300 needs two 7-bit groups. Name = "abc"
    /// takes 1 + 1 length byte + 3 = 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(State);
      }
      if (Type.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix, not the number of
        // chars. "é" is one char but two UTF-8 bytes, so it costs 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (IdKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(IdKey);
      }
      if (Nickname.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Nickname);
      }
      if (PwdHash.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(PwdHash);
      }
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      return size;
    }

    /// <summary>
    /// Only non-default values in other are copied. A 0, "" or empty value in other never clears a
    /// value already set here, so a merge cannot reset a field to its default. Assign the property
    /// directly to do that.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RegisterMsg other) {
      // A null argument is a no-op, not an error.
      if (other == null) {
        return;
      }
      if (other.State != 0) {
        State = other.State;
      }
      if (other.Type.Length != 0) {
        Type = other.Type;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.IdKey.Length != 0) {
        IdKey = other.IdKey;
      }
      if (other.Nickname.Length != 0) {
        Nickname = other.Nickname;
      }
      if (other.PwdHash.Length != 0) {
        PwdHash = other.PwdHash;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
    }

    /// <summary>
    /// Reads tag and value pairs until ReadTag returns 0 at the end of input. Fields may come in
    /// any order and may repeat; for a scalar field the last occurrence wins. Nothing is cleared
    /// first, so parsing into an instance already in use keeps every field the input leaves out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not stored, so writing the message out again drops them.
          // This includes a known field number sent with the wrong wire type: field 1 as
          // length-delimited would be tag 10, which lands here.
          default:
            input.SkipLastField();
            break;
          case 8: {
            State = input.ReadUInt32();
            break;
          }
          case 18: {
            Type = input.ReadString();
            break;
          }
          case 26: {
            Name = input.ReadString();
            break;
          }
          case 34: {
            IdKey = input.ReadBytes();
            break;
          }
          case 42: {
            Nickname = input.ReadString();
            break;
          }
          case 50: {
            PwdHash = input.ReadBytes();
            break;
          }
          case 56: {
            Id = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpLogin, with 17 fields. Fields 1 to 15 have one-byte tags; fields
  /// 16 and 17 need two-byte tags, which WriteTo, CalculateSize and the reader all have to agree
  /// on.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpLogin)]
  public sealed class LoginMsg : pb::IMessage<LoginMsg> {
    private static readonly pb::MessageParser<LoginMsg> _parser = new pb::MessageParser<LoginMsg>(() => new LoginMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoginMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginMsg() {
    }

    /// <summary>
    /// Strings and the IdKey ByteString are shared with the original, as they are immutable. Enums,
    /// uints and the bool are copied by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginMsg(LoginMsg other) : this() {
      type_ = other.type_;
      state_ = other.state_;
      id_ = other.id_;
      lang_ = other.lang_;
      name_ = other.name_;
      nickname_ = other.nickname_;
      gender_ = other.gender_;
      headIcon_ = other.headIcon_;
      error_ = other.error_;
      idKey_ = other.idKey_;
      deviceToken_ = other.deviceToken_;
      savedUUID_ = other.savedUUID_;
      deviceType_ = other.deviceType_;
      pushToken_ = other.pushToken_;
      pushPlatform_ = other.pushPlatform_;
      pushTimezone_ = other.pushTimezone_;
      isNewUser_ = other.isNewUser_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginMsg Clone() {
      return new LoginMsg(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private string type_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Type {
      get { return type_; }
      set {
        type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 2;
    /// <summary>
    /// The enum defaults to 0. Any int read from the wire is cast in without a check, so values the
    /// enum does not name are kept and passed on as they are.
    /// </summary>
    private global::E_LOGIN_STATES state_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::E_LOGIN_STATES State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 3;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "lang" field.</summary>
    public const int LangFieldNumber = 4;
    private string lang_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Lang {
      get { return lang_; }
      set {
        lang_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 5;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "nickname" field.</summary>
    public const int NicknameFieldNumber = 6;
    private string nickname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Nickname {
      get { return nickname_; }
      set {
        nickname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "gender" field.</summary>
    public const int GenderFieldNumber = 7;
    private string gender_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Gender {
      get { return gender_; }
      set {
        gender_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "headIcon" field.</summary>
    public const int HeadIconFieldNumber = 8;
    private string headIcon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string HeadIcon {
      get { return headIcon_; }
      set {
        headIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "error" field.</summary>
    public const int ErrorFieldNumber = 9;
    /// <summary>
    /// Same rule as State: 0 is the default and is not sent. Undeclared values are kept as their
    /// number.
    /// </summary>
    private global::E_LOGIN_ERROR error_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::E_LOGIN_ERROR Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    /// <summary>Field number for the "id_key" field.</summary>
    public const int IdKeyFieldNumber = 10;
    /// <summary>
    /// An empty IdKey is not written and reads back as ByteString.Empty.
    /// </summary>
    private pb::ByteString idKey_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString IdKey {
      get { return idKey_; }
      set {
        idKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "deviceToken" field.</summary>
    public const int DeviceTokenFieldNumber = 11;
    private string deviceToken_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceToken {
      get { return deviceToken_; }
      set {
        deviceToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "savedUUID" field.</summary>
    public const int SavedUUIDFieldNumber = 12;
    private string savedUUID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SavedUUID {
      get { return savedUUID_; }
      set {
        savedUUID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "deviceType" field.</summary>
    public const int DeviceTypeFieldNumber = 13;
    private string deviceType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "push_token" field.</summary>
    public const int PushTokenFieldNumber = 14;
    private string pushToken_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PushToken {
      get { return pushToken_; }
      set {
        pushToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "push_platform" field.</summary>
    public const int PushPlatformFieldNumber = 15;
    private string pushPlatform_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PushPlatform {
      get { return pushPlatform_; }
      set {
        pushPlatform_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "push_timezone" field.</summary>
    public const int PushTimezoneFieldNumber = 16;
    private uint pushTimezone_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PushTimezone {
      get { return pushTimezone_; }
      set {
        pushTimezone_ = value;
      }
    }

    /// <summary>Field number for the "isNewUser" field.</summary>
    public const int IsNewUserFieldNumber = 17;
    private bool isNewUser_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNewUser {
      get { return isNewUser_; }
      set {
        isNewUser_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoginMsg);
    }

    /// <summary>
    /// Enum fields compare by numeric value. IdKey compares byte contents.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoginMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (State != other.State) return false;
      if (Id != other.Id) return false;
      if (Lang != other.Lang) return false;
      if (Name != other.Name) return false;
      if (Nickname != other.Nickname) return false;
      if (Gender != other.Gender) return false;
      if (HeadIcon != other.HeadIcon) return false;
      if (Error != other.Error) return false;
      if (IdKey != other.IdKey) return false;
      if (DeviceToken != other.DeviceToken) return false;
      if (SavedUUID != other.SavedUUID) return false;
      if (DeviceType != other.DeviceType) return false;
      if (PushToken != other.PushToken) return false;
      if (PushPlatform != other.PushPlatform) return false;
      if (PushTimezone != other.PushTimezone) return false;
      if (IsNewUser != other.IsNewUser) return false;
      return true;
    }

    /// <summary>
    /// The XOR skips defaults. IsNewUser = true adds 1, because a true bool hashes to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type.Length != 0) hash ^= Type.GetHashCode();
      if (State != 0) hash ^= State.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Lang.Length != 0) hash ^= Lang.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Nickname.Length != 0) hash ^= Nickname.GetHashCode();
      if (Gender.Length != 0) hash ^= Gender.GetHashCode();
      if (HeadIcon.Length != 0) hash ^= HeadIcon.GetHashCode();
      if (Error != 0) hash ^= Error.GetHashCode();
      if (IdKey.Length != 0) hash ^= IdKey.GetHashCode();
      if (DeviceToken.Length != 0) hash ^= DeviceToken.GetHashCode();
      if (SavedUUID.Length != 0) hash ^= SavedUUID.GetHashCode();
      if (DeviceType.Length != 0) hash ^= DeviceType.GetHashCode();
      if (PushToken.Length != 0) hash ^= PushToken.GetHashCode();
      if (PushPlatform.Length != 0) hash ^= PushPlatform.GetHashCode();
      if (PushTimezone != 0) hash ^= PushTimezone.GetHashCode();
      if (IsNewUser != false) hash ^= IsNewUser.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// All tags up to field 15 fit in one byte; the largest is 122, for field 15 as a string (15 ×
    /// 8 + 2). Enums go out as their int value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Type);
      }
      if (State != 0) {
        output.WriteRawTag(16);
        // A negative enum value is sign-extended like an int32 and costs 10 bytes.
        output.WriteEnum((int) State);
      }
      if (Id != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Id);
      }
      if (Lang.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Lang);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Name);
      }
      if (Nickname.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Nickname);
      }
      if (Gender.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Gender);
      }
      if (HeadIcon.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(HeadIcon);
      }
      if (Error != 0) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Error);
      }
      if (IdKey.Length != 0) {
        output.WriteRawTag(82);
        output.WriteBytes(IdKey);
      }
      if (DeviceToken.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(DeviceToken);
      }
      if (SavedUUID.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(SavedUUID);
      }
      if (DeviceType.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(DeviceType);
      }
      if (PushToken.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(PushToken);
      }
      if (PushPlatform.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(PushPlatform);
      }
      if (PushTimezone != 0) {
        // The bytes (128, 1) are tag 128, already varint-encoded, and WriteRawTag writes them
        // unchanged. Field 16 with the varint wire type gives 16 × 8 + 0 = 128. That does not fit
        // in seven bits, so it takes two bytes, 0x80 0x01. This is the first field in the file
        // whose tag needs more than one byte.
        output.WriteRawTag(128, 1);
        output.WriteUInt32(PushTimezone);
      }
      if (IsNewUser != false) {
        // Field 17 with the varint wire type gives tag 17 × 8 + 0 = 136, encoded as 0x88 0x01.
        output.WriteRawTag(136, 1);
        output.WriteBool(IsNewUser);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field for field. Only fields 16 and 17 use 2 for their tag instead of 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Lang.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Lang);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Nickname.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Nickname);
      }
      if (Gender.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Gender);
      }
      if (HeadIcon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HeadIcon);
      }
      if (Error != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Error);
      }
      if (IdKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(IdKey);
      }
      if (DeviceToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceToken);
      }
      if (SavedUUID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SavedUUID);
      }
      if (DeviceType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceType);
      }
      if (PushToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PushToken);
      }
      if (PushPlatform.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PushPlatform);
      }
      if (PushTimezone != 0) {
        // The 2 counts the two tag bytes of field 16. A PushTimezone of 100 costs 2 + 1 = 3 bytes,
        // and one of 1000 costs 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PushTimezone);
      }
      if (IsNewUser != false) {
        // The 2 is the two-byte tag of field 17 and the 1 is the bool payload, so IsNewUser = true
        // adds 3 bytes.
        size += 2 + 1;
      }
      return size;
    }

    /// <summary>
    /// A merge can raise IsNewUser to true but never lower it to false. The same holds for every 0
    /// or "" in other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoginMsg other) {
      if (other == null) {
        return;
      }
      if (other.Type.Length != 0) {
        Type = other.Type;
      }
      if (other.State != 0) {
        State = other.State;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Lang.Length != 0) {
        Lang = other.Lang;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Nickname.Length != 0) {
        Nickname = other.Nickname;
      }
      if (other.Gender.Length != 0) {
        Gender = other.Gender;
      }
      if (other.HeadIcon.Length != 0) {
        HeadIcon = other.HeadIcon;
      }
      if (other.Error != 0) {
        Error = other.Error;
      }
      if (other.IdKey.Length != 0) {
        IdKey = other.IdKey;
      }
      if (other.DeviceToken.Length != 0) {
        DeviceToken = other.DeviceToken;
      }
      if (other.SavedUUID.Length != 0) {
        SavedUUID = other.SavedUUID;
      }
      if (other.DeviceType.Length != 0) {
        DeviceType = other.DeviceType;
      }
      if (other.PushToken.Length != 0) {
        PushToken = other.PushToken;
      }
      if (other.PushPlatform.Length != 0) {
        PushPlatform = other.PushPlatform;
      }
      if (other.PushTimezone != 0) {
        PushTimezone = other.PushTimezone;
      }
      if (other.IsNewUser != false) {
        IsNewUser = other.IsNewUser;
      }
    }

    /// <summary>
    /// Scalar and string fields follow last-wins. Enum values are stored without range checks.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Type = input.ReadString();
            break;
          }
          case 16: {
            // The value is cast and stored in the backing field. Any int, declared or not, ends up
            // in State.
            state_ = (global::E_LOGIN_STATES) input.ReadEnum();
            break;
          }
          case 24: {
            Id = input.ReadUInt32();
            break;
          }
          case 34: {
            Lang = input.ReadString();
            break;
          }
          case 42: {
            Name = input.ReadString();
            break;
          }
          case 50: {
            Nickname = input.ReadString();
            break;
          }
          case 58: {
            Gender = input.ReadString();
            break;
          }
          case 66: {
            HeadIcon = input.ReadString();
            break;
          }
          case 72: {
            // Same as State: the cast keeps undeclared error codes as their number.
            error_ = (global::E_LOGIN_ERROR) input.ReadEnum();
            break;
          }
          case 82: {
            IdKey = input.ReadBytes();
            break;
          }
          case 90: {
            DeviceToken = input.ReadString();
            break;
          }
          case 98: {
            SavedUUID = input.ReadString();
            break;
          }
          case 106: {
            DeviceType = input.ReadString();
            break;
          }
          case 114: {
            PushToken = input.ReadString();
            break;
          }
          case 122: {
            PushPlatform = input.ReadString();
            break;
          }
          // Case labels hold the decoded tag value, not its bytes. So 128 here matches the
          // two-byte tag written as (128, 1) in WriteTo, and 136 matches (136, 1).
          case 128: {
            PushTimezone = input.ReadUInt32();
            break;
          }
          case 136: {
            IsNewUser = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpPushPlayerData. It wraps one PlayerData message as field 1 and a
  /// uint PushMask as field 2.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpPushPlayerData)]
  public sealed class PushPlayerDataMsg : pb::IMessage<PushPlayerDataMsg> {
    private static readonly pb::MessageParser<PushPlayerDataMsg> _parser = new pb::MessageParser<PushPlayerDataMsg>(() => new PushPlayerDataMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PushPlayerDataMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PushPlayerDataMsg() {
    }

    /// <summary>
    /// Data is deep-copied with Clone, so changing the copy's Data never reaches the original. A
    /// null Data stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PushPlayerDataMsg(PushPlayerDataMsg other) : this() {
      Data = other.data_ != null ? other.Data.Clone() : null;
      pushMask_ = other.pushMask_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PushPlayerDataMsg Clone() {
      return new PushPlayerDataMsg(this);
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 1;
    /// <summary>
    /// Null means absent and is not written. A non-null but empty PlayerData is still written as
    /// tag 10 and a zero length. After such a message is parsed, Data is non-null, and it is not
    /// Equal to a message whose Data is null.
    /// </summary>
    private global::SelveNo.PlayerData data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.PlayerData Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    /// <summary>Field number for the "pushMask" field.</summary>
    public const int PushMaskFieldNumber = 2;
    private uint pushMask_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PushMask {
      get { return pushMask_; }
      set {
        pushMask_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PushPlayerDataMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PushPlayerDataMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null Data values as equal. A null Data and an empty one are
      // unequal.
      if (!object.Equals(Data, other.Data)) return false;
      if (PushMask != other.PushMask) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Data adds to the hash only when non-null, matching WriteTo, which writes it only when
      // non-null.
      if (data_ != null) hash ^= Data.GetHashCode();
      if (PushMask != 0) hash ^= PushMask.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is field 1 as a length-delimited value (1 × 8 + 2). WriteMessage writes the nested
    /// message's length before its bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (data_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Data);
      }
      if (PushMask != 0) {
        // Tag 16 is field 2 as a varint (2 × 8 + 0).
        output.WriteRawTag(16);
        output.WriteUInt32(PushMask);
      }
    }

    /// <summary>
    /// ComputeMessageSize includes the nested message's length prefix. A PlayerData whose own size
    /// is 0 costs 1 + 1 = 2 bytes. One whose own size is 200 costs 1 + 2 + 200 = 203, because 200
    /// needs a two-byte varint length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (data_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      if (PushMask != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PushMask);
      }
      return size;
    }

    /// <summary>
    /// Data is merged field by field rather than replaced. If Data is null, an empty PlayerData is
    /// created first and other's Data is merged into it. Values Data already holds survive unless
    /// other's Data sets them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PushPlayerDataMsg other) {
      if (other == null) {
        return;
      }
      if (other.data_ != null) {
        if (data_ == null) {
          data_ = new global::SelveNo.PlayerData();
        }
        Data.MergeFrom(other.Data);
      }
      if (other.PushMask != 0) {
        PushMask = other.PushMask;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // A second occurrence of field 1 in the input merges into the Data read so far rather
          // than replacing it. This follows the protobuf rule for singular message fields.
          case 10: {
            if (data_ == null) {
              data_ = new global::SelveNo.PlayerData();
            }
            input.ReadMessage(data_);
            break;
          }
          case 16: {
            PushMask = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChallenge, with a single string Room as field 1. Room = "" and
  /// an empty message both serialize to zero bytes.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChallenge)]
  public sealed class ChallengeMsg : pb::IMessage<ChallengeMsg> {
    private static readonly pb::MessageParser<ChallengeMsg> _parser = new pb::MessageParser<ChallengeMsg>(() => new ChallengeMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChallengeMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeMsg(ChallengeMsg other) : this() {
      room_ = other.room_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeMsg Clone() {
      return new ChallengeMsg(this);
    }

    /// <summary>Field number for the "room" field.</summary>
    public const int RoomFieldNumber = 1;
    private string room_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Room {
      get { return room_; }
      set {
        room_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChallengeMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChallengeMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Room != other.Room) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Room.Length != 0) hash ^= Room.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is field 1 as a string. Nothing is written when Room is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Room.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Room);
      }
    }

    /// <summary>
    /// Room = "r1" costs 1 tag + 1 length + 2 = 4 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Room.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Room);
      }
      return size;
    }

    /// <summary>
    /// An empty Room in other leaves this Room as it is.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChallengeMsg other) {
      if (other == null) {
        return;
      }
      if (other.Room.Length != 0) {
        Room = other.Room;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Room = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChallengeFail. Its only field is string 1, the same layout as
  /// ChallengeMsg, so the same bytes parse as either one; the bytes alone do not say which message
  /// they are.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChallengeFail)]
  public sealed class ChallengeFailMsg : pb::IMessage<ChallengeFailMsg> {
    private static readonly pb::MessageParser<ChallengeFailMsg> _parser = new pb::MessageParser<ChallengeFailMsg>(() => new ChallengeFailMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChallengeFailMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeFailMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeFailMsg(ChallengeFailMsg other) : this() {
      reason_ = other.reason_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeFailMsg Clone() {
      return new ChallengeFailMsg(this);
    }

    /// <summary>Field number for the "reason" field.</summary>
    public const int ReasonFieldNumber = 1;
    private string reason_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Reason {
      get { return reason_; }
      set {
        reason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChallengeFailMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChallengeFailMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Reason != other.Reason) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Reason.Length != 0) hash ^= Reason.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is field 1 as a string.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Reason.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Reason);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Reason.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Reason);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChallengeFailMsg other) {
      if (other == null) {
        return;
      }
      if (other.Reason.Length != 0) {
        Reason = other.Reason;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Reason = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpCancelChallenge. Its one string field is named "default" in the
  /// .proto, surfaced here as Default. Its layout matches ChallengeMsg.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpCancelChallenge)]
  public sealed class CancelChallengeMsg : pb::IMessage<CancelChallengeMsg> {
    private static readonly pb::MessageParser<CancelChallengeMsg> _parser = new pb::MessageParser<CancelChallengeMsg>(() => new CancelChallengeMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CancelChallengeMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelChallengeMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelChallengeMsg(CancelChallengeMsg other) : this() {
      default_ = other.default_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CancelChallengeMsg Clone() {
      return new CancelChallengeMsg(this);
    }

    /// <summary>Field number for the "default" field.</summary>
    public const int DefaultFieldNumber = 1;
    private string default_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Default {
      get { return default_; }
      set {
        default_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CancelChallengeMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CancelChallengeMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Default != other.Default) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Default.Length != 0) hash ^= Default.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is field 1 as a string. An empty Default makes the payload zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Default.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Default);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Default.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Default);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CancelChallengeMsg other) {
      if (other == null) {
        return;
      }
      if (other.Default.Length != 0) {
        Default = other.Default;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Default = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChallengeCanceled, with a string Reason and a bool IsOppOffline.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChallengeCanceled)]
  public sealed class ChallengeCanceledMsg : pb::IMessage<ChallengeCanceledMsg> {
    private static readonly pb::MessageParser<ChallengeCanceledMsg> _parser = new pb::MessageParser<ChallengeCanceledMsg>(() => new ChallengeCanceledMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChallengeCanceledMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeCanceledMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeCanceledMsg(ChallengeCanceledMsg other) : this() {
      reason_ = other.reason_;
      isOppOffline_ = other.isOppOffline_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChallengeCanceledMsg Clone() {
      return new ChallengeCanceledMsg(this);
    }

    /// <summary>Field number for the "reason" field.</summary>
    public const int ReasonFieldNumber = 1;
    private string reason_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Reason {
      get { return reason_; }
      set {
        reason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "isOppOffline" field.</summary>
    public const int IsOppOfflineFieldNumber = 2;
    private bool isOppOffline_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOppOffline {
      get { return isOppOffline_; }
      set {
        isOppOffline_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChallengeCanceledMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChallengeCanceledMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Reason != other.Reason) return false;
      if (IsOppOffline != other.IsOppOffline) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Reason.Length != 0) hash ^= Reason.GetHashCode();
      if (IsOppOffline != false) hash ^= IsOppOffline.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is Reason (field 1, length-delimited) and tag 16 is IsOppOffline (field 2, varint). A
    /// false IsOppOffline is not written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Reason.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Reason);
      }
      if (IsOppOffline != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsOppOffline);
      }
    }

    /// <summary>
    /// A bool costs 1 tag byte plus 1 value byte. Reason = "x" with IsOppOffline = true totals 3 +
    /// 2 = 5 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Reason.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Reason);
      }
      if (IsOppOffline != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// A merge can set IsOppOffline to true but never back to false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChallengeCanceledMsg other) {
      if (other == null) {
        return;
      }
      if (other.Reason.Length != 0) {
        Reason = other.Reason;
      }
      if (other.IsOppOffline != false) {
        IsOppOffline = other.IsOppOffline;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Reason = input.ReadString();
            break;
          }
          case 16: {
            IsOppOffline = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpRespondOpponent, with one bool. Accepted = false serializes to
  /// zero bytes, the same as an empty message.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpRespondOpponent)]
  public sealed class RespondOpponentMsg : pb::IMessage<RespondOpponentMsg> {
    private static readonly pb::MessageParser<RespondOpponentMsg> _parser = new pb::MessageParser<RespondOpponentMsg>(() => new RespondOpponentMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RespondOpponentMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RespondOpponentMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RespondOpponentMsg(RespondOpponentMsg other) : this() {
      accepted_ = other.accepted_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RespondOpponentMsg Clone() {
      return new RespondOpponentMsg(this);
    }

    /// <summary>Field number for the "accepted" field.</summary>
    public const int AcceptedFieldNumber = 1;
    private bool accepted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Accepted {
      get { return accepted_; }
      set {
        accepted_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RespondOpponentMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RespondOpponentMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Accepted != other.Accepted) return false;
      return true;
    }

    /// <summary>
    /// Accepted = true hashes to 1 ^ 1 = 0, and false to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Accepted != false) hash ^= Accepted.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint. Only true is written, as the single byte 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Accepted != false) {
        output.WriteRawTag(8);
        output.WriteBool(Accepted);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Accepted != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Merging can turn Accepted on but never off.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RespondOpponentMsg other) {
      if (other == null) {
        return;
      }
      if (other.Accepted != false) {
        Accepted = other.Accepted;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Accepted = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpSyncShootingCmdBack, carrying one string Content as field 1.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpSyncShootingCmdBack)]
  public sealed class SyncShootingCmdBackMsg : pb::IMessage<SyncShootingCmdBackMsg> {
    private static readonly pb::MessageParser<SyncShootingCmdBackMsg> _parser = new pb::MessageParser<SyncShootingCmdBackMsg>(() => new SyncShootingCmdBackMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SyncShootingCmdBackMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SyncShootingCmdBackMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SyncShootingCmdBackMsg(SyncShootingCmdBackMsg other) : this() {
      content_ = other.content_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SyncShootingCmdBackMsg Clone() {
      return new SyncShootingCmdBackMsg(this);
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 1;
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SyncShootingCmdBackMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SyncShootingCmdBackMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Content != other.Content) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is field 1 as a string. Content is written as UTF-8 after its byte length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Content.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Content);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SyncShootingCmdBackMsg other) {
      if (other == null) {
        return;
      }
      if (other.Content.Length != 0) {
        Content = other.Content;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Content = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpUseItem. Robot is a bool and Id and Realitem are signed int32
  /// values, fields 1 to 3.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpUseItem)]
  public sealed class UseItemMsg : pb::IMessage<UseItemMsg> {
    private static readonly pb::MessageParser<UseItemMsg> _parser = new pb::MessageParser<UseItemMsg>(() => new UseItemMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UseItemMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseItemMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseItemMsg(UseItemMsg other) : this() {
      robot_ = other.robot_;
      id_ = other.id_;
      realitem_ = other.realitem_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseItemMsg Clone() {
      return new UseItemMsg(this);
    }

    /// <summary>Field number for the "robot" field.</summary>
    public const int RobotFieldNumber = 1;
    private bool robot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Robot {
      get { return robot_; }
      set {
        robot_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "realitem" field.</summary>
    public const int RealitemFieldNumber = 3;
    private int realitem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Realitem {
      get { return realitem_; }
      set {
        realitem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UseItemMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UseItemMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Robot != other.Robot) return false;
      if (Id != other.Id) return false;
      if (Realitem != other.Realitem) return false;
      return true;
    }

    /// <summary>
    /// An int hashes to itself, so Id = 3 and Realitem = 3 cancel out: 1 ^ 3 ^ 3 = 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Robot != false) hash ^= Robot.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Realitem != 0) hash ^= Realitem.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 as varints. Negative Id or Realitem values are
    /// written as ten-byte varints.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Robot != false) {
        output.WriteRawTag(8);
        output.WriteBool(Robot);
      }
      if (Id != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Id);
      }
      if (Realitem != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Realitem);
      }
    }

    /// <summary>
    /// Int32 values are sign-extended to 64 bits before varint encoding. Id = -1 costs 1 + 10 = 11
    /// bytes, while Id = 1 costs 1 + 1 = 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Robot != false) {
        size += 1 + 1;
      }
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Realitem != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Realitem);
      }
      return size;
    }

    /// <summary>
    /// A 0 in other's Id or Realitem never clears a value here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UseItemMsg other) {
      if (other == null) {
        return;
      }
      if (other.Robot != false) {
        Robot = other.Robot;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Realitem != 0) {
        Realitem = other.Realitem;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Robot = input.ReadBool();
            break;
          }
          case 16: {
            Id = input.ReadInt32();
            break;
          }
          case 24: {
            Realitem = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpUpdatePassion, with two uint32 fields, UserId and Passion.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpUpdatePassion)]
  public sealed class UpdatePassionMsg : pb::IMessage<UpdatePassionMsg> {
    private static readonly pb::MessageParser<UpdatePassionMsg> _parser = new pb::MessageParser<UpdatePassionMsg>(() => new UpdatePassionMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdatePassionMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatePassionMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatePassionMsg(UpdatePassionMsg other) : this() {
      userId_ = other.userId_;
      passion_ = other.passion_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatePassionMsg Clone() {
      return new UpdatePassionMsg(this);
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "passion" field.</summary>
    public const int PassionFieldNumber = 2;
    private uint passion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Passion {
      get { return passion_; }
      set {
        passion_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdatePassionMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdatePassionMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (Passion != other.Passion) return false;
      return true;
    }

    /// <summary>
    /// UserId = 5 with Passion = 5 hashes to 1 ^ 5 ^ 5 = 1, the same as an empty message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (Passion != 0) hash ^= Passion.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 is UserId and tag 16 is Passion, both varints. Passion = 0 is not sent, so a receiver
    /// reading it gets 0 regardless.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (Passion != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Passion);
      }
    }

    /// <summary>
    /// Uint32 varints take 1 to 5 bytes: 127 costs 1, 128 costs 2, and 4294967295 costs 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (Passion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Passion);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdatePassionMsg other) {
      if (other == null) {
        return;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.Passion != 0) {
        Passion = other.Passion;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 16: {
            Passion = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpEquipReplace, with two uint ids and a Failed flag, fields 1 to
  /// 3.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpEquipReplace)]
  public sealed class ReplaceEquipMsg : pb::IMessage<ReplaceEquipMsg> {
    private static readonly pb::MessageParser<ReplaceEquipMsg> _parser = new pb::MessageParser<ReplaceEquipMsg>(() => new ReplaceEquipMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReplaceEquipMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplaceEquipMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplaceEquipMsg(ReplaceEquipMsg other) : this() {
      sourceEquipId_ = other.sourceEquipId_;
      replacedEquipId_ = other.replacedEquipId_;
      failed_ = other.failed_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplaceEquipMsg Clone() {
      return new ReplaceEquipMsg(this);
    }

    /// <summary>Field number for the "sourceEquip_id" field.</summary>
    public const int SourceEquipIdFieldNumber = 1;
    private uint sourceEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SourceEquipId {
      get { return sourceEquipId_; }
      set {
        sourceEquipId_ = value;
      }
    }

    /// <summary>Field number for the "replacedEquip_id" field.</summary>
    public const int ReplacedEquipIdFieldNumber = 2;
    private uint replacedEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReplacedEquipId {
      get { return replacedEquipId_; }
      set {
        replacedEquipId_ = value;
      }
    }

    /// <summary>Field number for the "failed" field.</summary>
    public const int FailedFieldNumber = 3;
    private bool failed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Failed {
      get { return failed_; }
      set {
        failed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReplaceEquipMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReplaceEquipMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SourceEquipId != other.SourceEquipId) return false;
      if (ReplacedEquipId != other.ReplacedEquipId) return false;
      if (Failed != other.Failed) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SourceEquipId != 0) hash ^= SourceEquipId.GetHashCode();
      if (ReplacedEquipId != 0) hash ^= ReplacedEquipId.GetHashCode();
      if (Failed != false) hash ^= Failed.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3 as varints. Failed is written only when true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SourceEquipId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(SourceEquipId);
      }
      if (ReplacedEquipId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ReplacedEquipId);
      }
      if (Failed != false) {
        output.WriteRawTag(24);
        output.WriteBool(Failed);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SourceEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SourceEquipId);
      }
      if (ReplacedEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ReplacedEquipId);
      }
      if (Failed != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Failed can become true through a merge but cannot be cleared by one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReplaceEquipMsg other) {
      if (other == null) {
        return;
      }
      if (other.SourceEquipId != 0) {
        SourceEquipId = other.SourceEquipId;
      }
      if (other.ReplacedEquipId != 0) {
        ReplacedEquipId = other.ReplacedEquipId;
      }
      if (other.Failed != false) {
        Failed = other.Failed;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SourceEquipId = input.ReadUInt32();
            break;
          }
          case 16: {
            ReplacedEquipId = input.ReadUInt32();
            break;
          }
          case 24: {
            Failed = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpEquipGainFragment. Its only field is a repeated list of
  /// GainedEquipContentMsg.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpEquipGainFragment)]
  public sealed class GainEquipFragmentMsg : pb::IMessage<GainEquipFragmentMsg> {
    private static readonly pb::MessageParser<GainEquipFragmentMsg> _parser = new pb::MessageParser<GainEquipFragmentMsg>(() => new GainEquipFragmentMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GainEquipFragmentMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainEquipFragmentMsg() {
    }

    /// <summary>
    /// Clone on the repeated field gives the copy its own list. Adding or removing entries on the
    /// copy leaves the original's list alone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainEquipFragmentMsg(GainEquipFragmentMsg other) : this() {
      content_ = other.content_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainEquipFragmentMsg Clone() {
      return new GainEquipFragmentMsg(this);
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 as a length-delimited value. Each element is written as its own tag,
    /// length and message record.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.GainedEquipContentMsg> _repeated_content__codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.GainedEquipContentMsg.Parser);
    /// <summary>
    /// Read-only and exposed only through a getter. Callers change the list's contents but cannot
    /// replace it or set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.GainedEquipContentMsg> content_ = new pbc::RepeatedField<global::SelveNo.GainedEquipContentMsg>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.GainedEquipContentMsg> Content {
      get { return content_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GainEquipFragmentMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GainEquipFragmentMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares element by element, in order. The same entries in another
      // order are unequal.
      if(!content_.Equals(other.content_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always mixed in, even when it is empty.
      hash ^= content_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. A non-empty list writes one record per element.
      content_.WriteTo(output, _repeated_content__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += content_.CalculateSize(_repeated_content__codec);
      return size;
    }

    /// <summary>
    /// RepeatedField.Add appends other's elements after the existing ones. Merging the same message
    /// twice therefore doubles the list; clear Content first if a replacement is wanted.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GainEquipFragmentMsg other) {
      if (other == null) {
        return;
      }
      content_.Add(other.content_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each occurrence of tag 10 appends one element, keeping input order.
            content_.AddEntriesFrom(input, _repeated_content__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpGainItem. It is also the element type of
  /// GainEquipFragmentMsg.Content. It has seven fields: a uint id, two int32 counts, three bools
  /// and an int32 ToCoinCount.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpGainItem)]
  public sealed class GainedEquipContentMsg : pb::IMessage<GainedEquipContentMsg> {
    private static readonly pb::MessageParser<GainedEquipContentMsg> _parser = new pb::MessageParser<GainedEquipContentMsg>(() => new GainedEquipContentMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GainedEquipContentMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainedEquipContentMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainedEquipContentMsg(GainedEquipContentMsg other) : this() {
      equipId_ = other.equipId_;
      fragmentCount_ = other.fragmentCount_;
      gainedCount_ = other.gainedCount_;
      isEquip_ = other.isEquip_;
      succeeded_ = other.succeeded_;
      toCoin_ = other.toCoin_;
      toCoinCount_ = other.toCoinCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainedEquipContentMsg Clone() {
      return new GainedEquipContentMsg(this);
    }

    /// <summary>Field number for the "equip_id" field.</summary>
    public const int EquipIdFieldNumber = 1;
    private uint equipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EquipId {
      get { return equipId_; }
      set {
        equipId_ = value;
      }
    }

    /// <summary>Field number for the "fragmentCount" field.</summary>
    public const int FragmentCountFieldNumber = 2;
    private int fragmentCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FragmentCount {
      get { return fragmentCount_; }
      set {
        fragmentCount_ = value;
      }
    }

    /// <summary>Field number for the "gainedCount" field.</summary>
    public const int GainedCountFieldNumber = 3;
    private int gainedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GainedCount {
      get { return gainedCount_; }
      set {
        gainedCount_ = value;
      }
    }

    /// <summary>Field number for the "isEquip" field.</summary>
    public const int IsEquipFieldNumber = 4;
    private bool isEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsEquip {
      get { return isEquip_; }
      set {
        isEquip_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 5;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>Field number for the "to_coin" field.</summary>
    public const int ToCoinFieldNumber = 6;
    private bool toCoin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ToCoin {
      get { return toCoin_; }
      set {
        toCoin_ = value;
      }
    }

    /// <summary>Field number for the "to_coin_count" field.</summary>
    public const int ToCoinCountFieldNumber = 7;
    private int toCoinCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ToCoinCount {
      get { return toCoinCount_; }
      set {
        toCoinCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GainedEquipContentMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GainedEquipContentMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EquipId != other.EquipId) return false;
      if (FragmentCount != other.FragmentCount) return false;
      if (GainedCount != other.GainedCount) return false;
      if (IsEquip != other.IsEquip) return false;
      if (Succeeded != other.Succeeded) return false;
      if (ToCoin != other.ToCoin) return false;
      if (ToCoinCount != other.ToCoinCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (EquipId != 0) hash ^= EquipId.GetHashCode();
      if (FragmentCount != 0) hash ^= FragmentCount.GetHashCode();
      if (GainedCount != 0) hash ^= GainedCount.GetHashCode();
      if (IsEquip != false) hash ^= IsEquip.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      if (ToCoin != false) hash ^= ToCoin.GetHashCode();
      if (ToCoinCount != 0) hash ^= ToCoinCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags run from 8 (field 1) to 56 (field 7), all varints. False bools and zero counts are left
    /// out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EquipId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(EquipId);
      }
      if (FragmentCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FragmentCount);
      }
      if (GainedCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GainedCount);
      }
      if (IsEquip != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsEquip);
      }
      if (Succeeded != false) {
        output.WriteRawTag(40);
        output.WriteBool(Succeeded);
      }
      if (ToCoin != false) {
        output.WriteRawTag(48);
        output.WriteBool(ToCoin);
      }
      if (ToCoinCount != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ToCoinCount);
      }
    }

    /// <summary>
    /// Each true bool costs 2 bytes. A negative count costs 1 + 10 bytes because of sign extension.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EquipId);
      }
      if (FragmentCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FragmentCount);
      }
      if (GainedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GainedCount);
      }
      if (IsEquip != false) {
        size += 1 + 1;
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      if (ToCoin != false) {
        size += 1 + 1;
      }
      if (ToCoinCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ToCoinCount);
      }
      return size;
    }

    /// <summary>
    /// The three bools can only be raised to true by a merge.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GainedEquipContentMsg other) {
      if (other == null) {
        return;
      }
      if (other.EquipId != 0) {
        EquipId = other.EquipId;
      }
      if (other.FragmentCount != 0) {
        FragmentCount = other.FragmentCount;
      }
      if (other.GainedCount != 0) {
        GainedCount = other.GainedCount;
      }
      if (other.IsEquip != false) {
        IsEquip = other.IsEquip;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      if (other.ToCoin != false) {
        ToCoin = other.ToCoin;
      }
      if (other.ToCoinCount != 0) {
        ToCoinCount = other.ToCoinCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EquipId = input.ReadUInt32();
            break;
          }
          case 16: {
            FragmentCount = input.ReadInt32();
            break;
          }
          case 24: {
            GainedCount = input.ReadInt32();
            break;
          }
          case 32: {
            IsEquip = input.ReadBool();
            break;
          }
          case 40: {
            Succeeded = input.ReadBool();
            break;
          }
          case 48: {
            ToCoin = input.ReadBool();
            break;
          }
          case 56: {
            ToCoinCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpEquipCostedItem, with fields 1 to 5: uint EquipId, int32 Count,
  /// bool Succeeded, and uint SmallRoundDeltaTime and DefaultItemId.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpEquipCostedItem)]
  public sealed class CostedItemMsg : pb::IMessage<CostedItemMsg> {
    private static readonly pb::MessageParser<CostedItemMsg> _parser = new pb::MessageParser<CostedItemMsg>(() => new CostedItemMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CostedItemMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CostedItemMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CostedItemMsg(CostedItemMsg other) : this() {
      equipId_ = other.equipId_;
      count_ = other.count_;
      succeeded_ = other.succeeded_;
      smallRoundDeltaTime_ = other.smallRoundDeltaTime_;
      defaultItemId_ = other.defaultItemId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CostedItemMsg Clone() {
      return new CostedItemMsg(this);
    }

    /// <summary>Field number for the "equip_id" field.</summary>
    public const int EquipIdFieldNumber = 1;
    private uint equipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EquipId {
      get { return equipId_; }
      set {
        equipId_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 3;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>Field number for the "smallRoundDeltaTime" field.</summary>
    public const int SmallRoundDeltaTimeFieldNumber = 4;
    private uint smallRoundDeltaTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SmallRoundDeltaTime {
      get { return smallRoundDeltaTime_; }
      set {
        smallRoundDeltaTime_ = value;
      }
    }

    /// <summary>Field number for the "defaultItemId" field.</summary>
    public const int DefaultItemIdFieldNumber = 5;
    private uint defaultItemId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DefaultItemId {
      get { return defaultItemId_; }
      set {
        defaultItemId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CostedItemMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CostedItemMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EquipId != other.EquipId) return false;
      if (Count != other.Count) return false;
      if (Succeeded != other.Succeeded) return false;
      if (SmallRoundDeltaTime != other.SmallRoundDeltaTime) return false;
      if (DefaultItemId != other.DefaultItemId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (EquipId != 0) hash ^= EquipId.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      if (SmallRoundDeltaTime != 0) hash ^= SmallRoundDeltaTime.GetHashCode();
      if (DefaultItemId != 0) hash ^= DefaultItemId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 to 40 are fields 1 to 5 as varints. Count is signed, so a negative Count takes 10
    /// value bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EquipId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(EquipId);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
      if (SmallRoundDeltaTime != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(SmallRoundDeltaTime);
      }
      if (DefaultItemId != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(DefaultItemId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EquipId);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      if (SmallRoundDeltaTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SmallRoundDeltaTime);
      }
      if (DefaultItemId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DefaultItemId);
      }
      return size;
    }

    /// <summary>
    /// Zero or false values in other do not overwrite values here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CostedItemMsg other) {
      if (other == null) {
        return;
      }
      if (other.EquipId != 0) {
        EquipId = other.EquipId;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      if (other.SmallRoundDeltaTime != 0) {
        SmallRoundDeltaTime = other.SmallRoundDeltaTime;
      }
      if (other.DefaultItemId != 0) {
        DefaultItemId = other.DefaultItemId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EquipId = input.ReadUInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
          case 24: {
            Succeeded = input.ReadBool();
            break;
          }
          case 32: {
            SmallRoundDeltaTime = input.ReadUInt32();
            break;
          }
          case 40: {
            DefaultItemId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpBaseFacadeReplace, with uint Part, uint ReplacedId and bool
  /// Failed.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpBaseFacadeReplace)]
  public sealed class ReplaceBaseFacadeMsg : pb::IMessage<ReplaceBaseFacadeMsg> {
    private static readonly pb::MessageParser<ReplaceBaseFacadeMsg> _parser = new pb::MessageParser<ReplaceBaseFacadeMsg>(() => new ReplaceBaseFacadeMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReplaceBaseFacadeMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplaceBaseFacadeMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplaceBaseFacadeMsg(ReplaceBaseFacadeMsg other) : this() {
      part_ = other.part_;
      replacedId_ = other.replacedId_;
      failed_ = other.failed_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplaceBaseFacadeMsg Clone() {
      return new ReplaceBaseFacadeMsg(this);
    }

    /// <summary>Field number for the "part" field.</summary>
    public const int PartFieldNumber = 1;
    private uint part_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Part {
      get { return part_; }
      set {
        part_ = value;
      }
    }

    /// <summary>Field number for the "replaced_id" field.</summary>
    public const int ReplacedIdFieldNumber = 2;
    private uint replacedId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReplacedId {
      get { return replacedId_; }
      set {
        replacedId_ = value;
      }
    }

    /// <summary>Field number for the "failed" field.</summary>
    public const int FailedFieldNumber = 3;
    private bool failed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Failed {
      get { return failed_; }
      set {
        failed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReplaceBaseFacadeMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReplaceBaseFacadeMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Part != other.Part) return false;
      if (ReplacedId != other.ReplacedId) return false;
      if (Failed != other.Failed) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Part != 0) hash ^= Part.GetHashCode();
      if (ReplacedId != 0) hash ^= ReplacedId.GetHashCode();
      if (Failed != false) hash ^= Failed.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3 as varints. Part = 0 is not sent and reads back as 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Part != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Part);
      }
      if (ReplacedId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ReplacedId);
      }
      if (Failed != false) {
        output.WriteRawTag(24);
        output.WriteBool(Failed);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Part != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Part);
      }
      if (ReplacedId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ReplacedId);
      }
      if (Failed != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReplaceBaseFacadeMsg other) {
      if (other == null) {
        return;
      }
      if (other.Part != 0) {
        Part = other.Part;
      }
      if (other.ReplacedId != 0) {
        ReplacedId = other.ReplacedId;
      }
      if (other.Failed != false) {
        Failed = other.Failed;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Part = input.ReadUInt32();
            break;
          }
          case 16: {
            ReplacedId = input.ReadUInt32();
            break;
          }
          case 24: {
            Failed = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpGainBaseFacade, carrying one uint FacadeId. Its layout matches
  /// OwnerBaseFacade byte for byte.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpGainBaseFacade)]
  public sealed class GainBaseFacadeMsg : pb::IMessage<GainBaseFacadeMsg> {
    private static readonly pb::MessageParser<GainBaseFacadeMsg> _parser = new pb::MessageParser<GainBaseFacadeMsg>(() => new GainBaseFacadeMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GainBaseFacadeMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainBaseFacadeMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainBaseFacadeMsg(GainBaseFacadeMsg other) : this() {
      facadeId_ = other.facadeId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainBaseFacadeMsg Clone() {
      return new GainBaseFacadeMsg(this);
    }

    /// <summary>Field number for the "facade_id" field.</summary>
    public const int FacadeIdFieldNumber = 1;
    private uint facadeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FacadeId {
      get { return facadeId_; }
      set {
        facadeId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GainBaseFacadeMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GainBaseFacadeMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (FacadeId != other.FacadeId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (FacadeId != 0) hash ^= FacadeId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint. FacadeId = 0 gives an empty payload.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (FacadeId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(FacadeId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FacadeId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FacadeId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GainBaseFacadeMsg other) {
      if (other == null) {
        return;
      }
      if (other.FacadeId != 0) {
        FacadeId = other.FacadeId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            FacadeId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpFragToCoin, with a uint Id and the signed counts FragmentCount
  /// and CoinCount.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpFragToCoin)]
  public sealed class Frag2CoinMsg : pb::IMessage<Frag2CoinMsg> {
    private static readonly pb::MessageParser<Frag2CoinMsg> _parser = new pb::MessageParser<Frag2CoinMsg>(() => new Frag2CoinMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Frag2CoinMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Frag2CoinMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Frag2CoinMsg(Frag2CoinMsg other) : this() {
      id_ = other.id_;
      fragmentCount_ = other.fragmentCount_;
      coinCount_ = other.coinCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Frag2CoinMsg Clone() {
      return new Frag2CoinMsg(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "fragmentCount" field.</summary>
    public const int FragmentCountFieldNumber = 2;
    private int fragmentCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FragmentCount {
      get { return fragmentCount_; }
      set {
        fragmentCount_ = value;
      }
    }

    /// <summary>Field number for the "coinCount" field.</summary>
    public const int CoinCountFieldNumber = 3;
    private int coinCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoinCount {
      get { return coinCount_; }
      set {
        coinCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Frag2CoinMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Frag2CoinMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (FragmentCount != other.FragmentCount) return false;
      if (CoinCount != other.CoinCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (FragmentCount != 0) hash ^= FragmentCount.GetHashCode();
      if (CoinCount != 0) hash ^= CoinCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3. The signed counts cost 10 value bytes when negative.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (FragmentCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FragmentCount);
      }
      if (CoinCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CoinCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (FragmentCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FragmentCount);
      }
      if (CoinCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoinCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Frag2CoinMsg other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.FragmentCount != 0) {
        FragmentCount = other.FragmentCount;
      }
      if (other.CoinCount != 0) {
        CoinCount = other.CoinCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            FragmentCount = input.ReadInt32();
            break;
          }
          case 24: {
            CoinCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute. It holds one equipment entry: uint EquipId, int32 Rank,
  /// bool IsEquiping and int32 FragmentCount.
  /// </summary>
  public sealed class OwnerEquip : pb::IMessage<OwnerEquip> {
    private static readonly pb::MessageParser<OwnerEquip> _parser = new pb::MessageParser<OwnerEquip>(() => new OwnerEquip());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OwnerEquip> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[36]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OwnerEquip() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OwnerEquip(OwnerEquip other) : this() {
      equipId_ = other.equipId_;
      rank_ = other.rank_;
      isEquiping_ = other.isEquiping_;
      fragmentCount_ = other.fragmentCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OwnerEquip Clone() {
      return new OwnerEquip(this);
    }

    /// <summary>Field number for the "equip_id" field.</summary>
    public const int EquipIdFieldNumber = 1;
    private uint equipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EquipId {
      get { return equipId_; }
      set {
        equipId_ = value;
      }
    }

    /// <summary>Field number for the "rank" field.</summary>
    public const int RankFieldNumber = 2;
    private int rank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    /// <summary>Field number for the "isEquiping" field.</summary>
    public const int IsEquipingFieldNumber = 3;
    private bool isEquiping_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsEquiping {
      get { return isEquiping_; }
      set {
        isEquiping_ = value;
      }
    }

    /// <summary>Field number for the "fragmentCount" field.</summary>
    public const int FragmentCountFieldNumber = 4;
    private int fragmentCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FragmentCount {
      get { return fragmentCount_; }
      set {
        fragmentCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OwnerEquip);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OwnerEquip other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EquipId != other.EquipId) return false;
      if (Rank != other.Rank) return false;
      if (IsEquiping != other.IsEquiping) return false;
      if (FragmentCount != other.FragmentCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (EquipId != 0) hash ^= EquipId.GetHashCode();
      if (Rank != 0) hash ^= Rank.GetHashCode();
      if (IsEquiping != false) hash ^= IsEquiping.GetHashCode();
      if (FragmentCount != 0) hash ^= FragmentCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 to 32 are fields 1 to 4 as varints. Rank = 0 and IsEquiping = false are left out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EquipId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(EquipId);
      }
      if (Rank != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Rank);
      }
      if (IsEquiping != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsEquiping);
      }
      if (FragmentCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(FragmentCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EquipId);
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (IsEquiping != false) {
        size += 1 + 1;
      }
      if (FragmentCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FragmentCount);
      }
      return size;
    }

    /// <summary>
    /// IsEquiping can be set to true by a merge but not cleared by one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OwnerEquip other) {
      if (other == null) {
        return;
      }
      if (other.EquipId != 0) {
        EquipId = other.EquipId;
      }
      if (other.Rank != 0) {
        Rank = other.Rank;
      }
      if (other.IsEquiping != false) {
        IsEquiping = other.IsEquiping;
      }
      if (other.FragmentCount != 0) {
        FragmentCount = other.FragmentCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EquipId = input.ReadUInt32();
            break;
          }
          case 16: {
            Rank = input.ReadInt32();
            break;
          }
          case 24: {
            IsEquiping = input.ReadBool();
            break;
          }
          case 32: {
            FragmentCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute, holding one uint FacadeId. It has the same wire layout as
  /// GainBaseFacadeMsg.
  /// </summary>
  public sealed class OwnerBaseFacade : pb::IMessage<OwnerBaseFacade> {
    private static readonly pb::MessageParser<OwnerBaseFacade> _parser = new pb::MessageParser<OwnerBaseFacade>(() => new OwnerBaseFacade());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OwnerBaseFacade> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[37]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OwnerBaseFacade() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OwnerBaseFacade(OwnerBaseFacade other) : this() {
      facadeId_ = other.facadeId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OwnerBaseFacade Clone() {
      return new OwnerBaseFacade(this);
    }

    /// <summary>Field number for the "facade_id" field.</summary>
    public const int FacadeIdFieldNumber = 1;
    private uint facadeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FacadeId {
      get { return facadeId_; }
      set {
        facadeId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OwnerBaseFacade);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OwnerBaseFacade other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (FacadeId != other.FacadeId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (FacadeId != 0) hash ^= FacadeId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (FacadeId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(FacadeId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FacadeId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FacadeId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OwnerBaseFacade other) {
      if (other == null) {
        return;
      }
      if (other.FacadeId != 0) {
        FacadeId = other.FacadeId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            FacadeId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpFansChanged, with a uint UserId, a uint ChangeFansValue and a
  /// ChangeFansType enum as field 3.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpFansChanged)]
  public sealed class FansCountChangedMsg : pb::IMessage<FansCountChangedMsg> {
    private static readonly pb::MessageParser<FansCountChangedMsg> _parser = new pb::MessageParser<FansCountChangedMsg>(() => new FansCountChangedMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FansCountChangedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[44]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FansCountChangedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FansCountChangedMsg(FansCountChangedMsg other) : this() {
      userId_ = other.userId_;
      changeFansValue_ = other.changeFansValue_;
      changeFansType_ = other.changeFansType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FansCountChangedMsg Clone() {
      return new FansCountChangedMsg(this);
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "changeFansValue" field.</summary>
    public const int ChangeFansValueFieldNumber = 2;
    private uint changeFansValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChangeFansValue {
      get { return changeFansValue_; }
      set {
        changeFansValue_ = value;
      }
    }

    /// <summary>Field number for the "ChangeFansType" field.</summary>
    public const int ChangeFansTypeFieldNumber = 3;
    private global::SelveNo.ChangeFansType changeFansType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChangeFansType ChangeFansType {
      get { return changeFansType_; }
      set {
        changeFansType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as FansCountChangedMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FansCountChangedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (ChangeFansValue != other.ChangeFansValue) return false;
      if (ChangeFansType != other.ChangeFansType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (ChangeFansValue != 0) hash ^= ChangeFansValue.GetHashCode();
      if (ChangeFansType != 0) hash ^= ChangeFansType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 24 carries the enum as its int value. An enum of 0 is not written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (ChangeFansValue != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ChangeFansValue);
      }
      if (ChangeFansType != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) ChangeFansType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (ChangeFansValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChangeFansValue);
      }
      if (ChangeFansType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChangeFansType);
      }
      return size;
    }

    /// <summary>
    /// A ChangeFansType of 0 in other leaves this one unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FansCountChangedMsg other) {
      if (other == null) {
        return;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.ChangeFansValue != 0) {
        ChangeFansValue = other.ChangeFansValue;
      }
      if (other.ChangeFansType != 0) {
        ChangeFansType = other.ChangeFansType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 16: {
            ChangeFansValue = input.ReadUInt32();
            break;
          }
          case 24: {
            // The cast accepts any int, so a ChangeFansType value this build does not name is kept
            // as its number.
            changeFansType_ = (global::SelveNo.ChangeFansType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpLoadstadiums, with four uint fields and one nested AllStadiums
  /// message as field 4.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpLoadstadiums)]
  public sealed class LoadStadiumsMsg : pb::IMessage<LoadStadiumsMsg> {
    private static readonly pb::MessageParser<LoadStadiumsMsg> _parser = new pb::MessageParser<LoadStadiumsMsg>(() => new LoadStadiumsMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoadStadiumsMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[45]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoadStadiumsMsg() {
    }

    /// <summary>
    /// AllStadiumData is deep-copied with Clone. A null value stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoadStadiumsMsg(LoadStadiumsMsg other) : this() {
      userId_ = other.userId_;
      maxStaNum_ = other.maxStaNum_;
      currentStaFansGained_ = other.currentStaFansGained_;
      AllStadiumData = other.allStadiumData_ != null ? other.AllStadiumData.Clone() : null;
      preStaNum_ = other.preStaNum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoadStadiumsMsg Clone() {
      return new LoadStadiumsMsg(this);
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "MaxStaNum" field.</summary>
    public const int MaxStaNumFieldNumber = 2;
    private uint maxStaNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxStaNum {
      get { return maxStaNum_; }
      set {
        maxStaNum_ = value;
      }
    }

    /// <summary>Field number for the "CurrentStaFansGained" field.</summary>
    public const int CurrentStaFansGainedFieldNumber = 3;
    private uint currentStaFansGained_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CurrentStaFansGained {
      get { return currentStaFansGained_; }
      set {
        currentStaFansGained_ = value;
      }
    }

    /// <summary>Field number for the "allStadiumData" field.</summary>
    public const int AllStadiumDataFieldNumber = 4;
    private global::SelveNo.AllStadiums allStadiumData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.AllStadiums AllStadiumData {
      get { return allStadiumData_; }
      set {
        allStadiumData_ = value;
      }
    }

    /// <summary>Field number for the "preStaNum" field.</summary>
    public const int PreStaNumFieldNumber = 5;
    private uint preStaNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PreStaNum {
      get { return preStaNum_; }
      set {
        preStaNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoadStadiumsMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoadStadiumsMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (MaxStaNum != other.MaxStaNum) return false;
      if (CurrentStaFansGained != other.CurrentStaFansGained) return false;
      // A null AllStadiumData and an empty one are unequal, which matches how they serialize:
      // nothing at all versus tag 34 and a zero length.
      if (!object.Equals(AllStadiumData, other.AllStadiumData)) return false;
      if (PreStaNum != other.PreStaNum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (MaxStaNum != 0) hash ^= MaxStaNum.GetHashCode();
      if (CurrentStaFansGained != 0) hash ^= CurrentStaFansGained.GetHashCode();
      if (allStadiumData_ != null) hash ^= AllStadiumData.GetHashCode();
      if (PreStaNum != 0) hash ^= PreStaNum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 34 is field 4 as length-delimited (4 × 8 + 2). It sits between the varint tags 24 and
    /// 40, keeping ascending field order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (MaxStaNum != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(MaxStaNum);
      }
      if (CurrentStaFansGained != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(CurrentStaFansGained);
      }
      if (allStadiumData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(AllStadiumData);
      }
      if (PreStaNum != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(PreStaNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (MaxStaNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxStaNum);
      }
      if (CurrentStaFansGained != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CurrentStaFansGained);
      }
      if (allStadiumData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AllStadiumData);
      }
      if (PreStaNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PreStaNum);
      }
      return size;
    }

    /// <summary>
    /// AllStadiumData is merged recursively. A missing one is created empty before other's is
    /// merged in.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoadStadiumsMsg other) {
      if (other == null) {
        return;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.MaxStaNum != 0) {
        MaxStaNum = other.MaxStaNum;
      }
      if (other.CurrentStaFansGained != 0) {
        CurrentStaFansGained = other.CurrentStaFansGained;
      }
      if (other.allStadiumData_ != null) {
        if (allStadiumData_ == null) {
          allStadiumData_ = new global::SelveNo.AllStadiums();
        }
        AllStadiumData.MergeFrom(other.AllStadiumData);
      }
      if (other.PreStaNum != 0) {
        PreStaNum = other.PreStaNum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 16: {
            MaxStaNum = input.ReadUInt32();
            break;
          }
          case 24: {
            CurrentStaFansGained = input.ReadUInt32();
            break;
          }
          // Repeated occurrences of field 4 merge into one AllStadiums rather than replacing it.
          case 34: {
            if (allStadiumData_ == null) {
              allStadiumData_ = new global::SelveNo.AllStadiums();
            }
            input.ReadMessage(allStadiumData_);
            break;
          }
          case 40: {
            PreStaNum = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpHandlestadiummsg, with four uint fields: UserId, StadiumId,
  /// ReactionNeeded and EnduranceNeeded.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpHandlestadiummsg)]
  public sealed class HandleStadiumsMsg : pb::IMessage<HandleStadiumsMsg> {
    private static readonly pb::MessageParser<HandleStadiumsMsg> _parser = new pb::MessageParser<HandleStadiumsMsg>(() => new HandleStadiumsMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HandleStadiumsMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[46]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HandleStadiumsMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HandleStadiumsMsg(HandleStadiumsMsg other) : this() {
      userId_ = other.userId_;
      stadiumId_ = other.stadiumId_;
      reactionNeeded_ = other.reactionNeeded_;
      enduranceNeeded_ = other.enduranceNeeded_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HandleStadiumsMsg Clone() {
      return new HandleStadiumsMsg(this);
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "stadiumId" field.</summary>
    public const int StadiumIdFieldNumber = 2;
    private uint stadiumId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StadiumId {
      get { return stadiumId_; }
      set {
        stadiumId_ = value;
      }
    }

    /// <summary>Field number for the "reactionNeeded" field.</summary>
    public const int ReactionNeededFieldNumber = 3;
    private uint reactionNeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReactionNeeded {
      get { return reactionNeeded_; }
      set {
        reactionNeeded_ = value;
      }
    }

    /// <summary>Field number for the "enduranceNeeded" field.</summary>
    public const int EnduranceNeededFieldNumber = 4;
    private uint enduranceNeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EnduranceNeeded {
      get { return enduranceNeeded_; }
      set {
        enduranceNeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HandleStadiumsMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HandleStadiumsMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (StadiumId != other.StadiumId) return false;
      if (ReactionNeeded != other.ReactionNeeded) return false;
      if (EnduranceNeeded != other.EnduranceNeeded) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (StadiumId != 0) hash ^= StadiumId.GetHashCode();
      if (ReactionNeeded != 0) hash ^= ReactionNeeded.GetHashCode();
      if (EnduranceNeeded != 0) hash ^= EnduranceNeeded.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 to 32 are fields 1 to 4 as varints. Zero values are not written and read back as 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (StadiumId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(StadiumId);
      }
      if (ReactionNeeded != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(ReactionNeeded);
      }
      if (EnduranceNeeded != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(EnduranceNeeded);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (StadiumId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StadiumId);
      }
      if (ReactionNeeded != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ReactionNeeded);
      }
      if (EnduranceNeeded != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EnduranceNeeded);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HandleStadiumsMsg other) {
      if (other == null) {
        return;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.StadiumId != 0) {
        StadiumId = other.StadiumId;
      }
      if (other.ReactionNeeded != 0) {
        ReactionNeeded = other.ReactionNeeded;
      }
      if (other.EnduranceNeeded != 0) {
        EnduranceNeeded = other.EnduranceNeeded;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 16: {
            StadiumId = input.ReadUInt32();
            break;
          }
          case 24: {
            ReactionNeeded = input.ReadUInt32();
            break;
          }
          case 32: {
            EnduranceNeeded = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpCommand, whose one field is itself an OPCODE_GAME value. An
  /// OPCODE_GAME of 0 serializes to an empty message.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpCommand)]
  public sealed class Command : pb::IMessage<Command> {
    private static readonly pb::MessageParser<Command> _parser = new pb::MessageParser<Command>(() => new Command());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Command> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[47]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Command() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Command(Command other) : this() {
      code_ = other.code_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Command Clone() {
      return new Command(this);
    }

    /// <summary>Field number for the "Code" field.</summary>
    public const int CodeFieldNumber = 1;
    private global::OPCODE_GAME code_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::OPCODE_GAME Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Command);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Command other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Code != other.Code) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Code != 0) hash ^= Code.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 sends Code as its int value. A negative value would cost 10 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Code != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Code);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Code != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Code);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Command other) {
      if (other == null) {
        return;
      }
      if (other.Code != 0) {
        Code = other.Code;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Any int is cast straight in, so codes this build does not declare survive the round
            // trip.
            code_ = (global::OPCODE_GAME) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute, holding eight fields. Two are enums, UnlockTime is an
  /// int64, and Drops is a repeated ChestDrop list as field 8.
  /// </summary>
  public sealed class Chest : pb::IMessage<Chest> {
    private static readonly pb::MessageParser<Chest> _parser = new pb::MessageParser<Chest>(() => new Chest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Chest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[53]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chest(Chest other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      type_ = other.type_;
      quality_ = other.quality_;
      unlockTime_ = other.unlockTime_;
      icon_ = other.icon_;
      model_ = other.model_;
      // Drops gets its own cloned list. The scalar and string fields are copied directly.
      drops_ = other.drops_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chest Clone() {
      return new Chest(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    private global::SelveNo.ChestType type_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "quality" field.</summary>
    public const int QualityFieldNumber = 4;
    private global::SelveNo.ChestQuality quality_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestQuality Quality {
      get { return quality_; }
      set {
        quality_ = value;
      }
    }

    /// <summary>Field number for the "unlock_time" field.</summary>
    public const int UnlockTimeFieldNumber = 5;
    private long unlockTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UnlockTime {
      get { return unlockTime_; }
      set {
        unlockTime_ = value;
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 6;
    private string icon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Icon {
      get { return icon_; }
      set {
        icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "model" field.</summary>
    public const int ModelFieldNumber = 7;
    private string model_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Model {
      get { return model_; }
      set {
        model_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "drops" field.</summary>
    public const int DropsFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 as length-delimited (8 × 8 + 2). Each ChestDrop is written as a separate
    /// record.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.ChestDrop> _repeated_drops__codec
        = pb::FieldCodec.ForMessage(66, global::SelveNo.ChestDrop.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.ChestDrop> drops_ = new pbc::RepeatedField<global::SelveNo.ChestDrop>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.ChestDrop> Drops {
      get { return drops_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      if (Type != other.Type) return false;
      if (Quality != other.Quality) return false;
      if (UnlockTime != other.UnlockTime) return false;
      if (Icon != other.Icon) return false;
      if (Model != other.Model) return false;
      if(!drops_.Equals(other.drops_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (Quality != 0) hash ^= Quality.GetHashCode();
      // A long hashes by XOR-ing its upper and lower 32 bits together. That value is then XORed
      // into the running hash like every other field.
      if (UnlockTime != 0L) hash ^= UnlockTime.GetHashCode();
      if (Icon.Length != 0) hash ^= Icon.GetHashCode();
      if (Model.Length != 0) hash ^= Model.GetHashCode();
      hash ^= drops_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Scalars go out first, in field order, with tags 8 to 58. Drops follows last, as field 8.
    /// UnlockTime is a signed varint, so a negative time costs 10 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Type);
      }
      if (Quality != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Quality);
      }
      if (UnlockTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(UnlockTime);
      }
      if (Icon.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Icon);
      }
      if (Model.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Model);
      }
      drops_.WriteTo(output, _repeated_drops__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Quality != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Quality);
      }
      if (UnlockTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UnlockTime);
      }
      if (Icon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
      }
      if (Model.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Model);
      }
      size += drops_.CalculateSize(_repeated_drops__codec);
      return size;
    }

    /// <summary>
    /// Non-default scalars and strings overwrite, while Drops entries from other are appended after
    /// this message's own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chest other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.Quality != 0) {
        Quality = other.Quality;
      }
      if (other.UnlockTime != 0L) {
        UnlockTime = other.UnlockTime;
      }
      if (other.Icon.Length != 0) {
        Icon = other.Icon;
      }
      if (other.Model.Length != 0) {
        Model = other.Model;
      }
      drops_.Add(other.drops_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            // The ChestType cast keeps undeclared values as their number. The same applies to
            // ChestQuality below.
            type_ = (global::SelveNo.ChestType) input.ReadEnum();
            break;
          }
          case 32: {
            quality_ = (global::SelveNo.ChestQuality) input.ReadEnum();
            break;
          }
          case 40: {
            UnlockTime = input.ReadInt64();
            break;
          }
          case 50: {
            Icon = input.ReadString();
            break;
          }
          case 58: {
            Model = input.ReadString();
            break;
          }
          // Each tag-66 record appends one ChestDrop, keeping input order.
          case 66: {
            drops_.AddEntriesFrom(input, _repeated_drops__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute. It holds a position: int32 Number, uint Id, int64
  /// LastUnlockTime and RemainTime, a ChestState enum, and int32 Lv.
  /// </summary>
  public sealed class ChestPos : pb::IMessage<ChestPos> {
    private static readonly pb::MessageParser<ChestPos> _parser = new pb::MessageParser<ChestPos>(() => new ChestPos());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChestPos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[54]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestPos() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestPos(ChestPos other) : this() {
      number_ = other.number_;
      id_ = other.id_;
      lastUnlockTime_ = other.lastUnlockTime_;
      state_ = other.state_;
      lv_ = other.lv_;
      remainTime_ = other.remainTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestPos Clone() {
      return new ChestPos(this);
    }

    /// <summary>Field number for the "number" field.</summary>
    public const int NumberFieldNumber = 1;
    private int number_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Number {
      get { return number_; }
      set {
        number_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "last_unlock_time" field.</summary>
    public const int LastUnlockTimeFieldNumber = 3;
    private long lastUnlockTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastUnlockTime {
      get { return lastUnlockTime_; }
      set {
        lastUnlockTime_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 4;
    private global::SelveNo.ChestState state_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "lv" field.</summary>
    public const int LvFieldNumber = 5;
    private int lv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lv {
      get { return lv_; }
      set {
        lv_ = value;
      }
    }

    /// <summary>Field number for the "remain_time" field.</summary>
    public const int RemainTimeFieldNumber = 6;
    private long remainTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RemainTime {
      get { return remainTime_; }
      set {
        remainTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChestPos);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChestPos other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Number != other.Number) return false;
      if (Id != other.Id) return false;
      if (LastUnlockTime != other.LastUnlockTime) return false;
      if (State != other.State) return false;
      if (Lv != other.Lv) return false;
      if (RemainTime != other.RemainTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Number != 0) hash ^= Number.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      if (LastUnlockTime != 0L) hash ^= LastUnlockTime.GetHashCode();
      if (State != 0) hash ^= State.GetHashCode();
      if (Lv != 0) hash ^= Lv.GetHashCode();
      if (RemainTime != 0L) hash ^= RemainTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 to 48 are fields 1 to 6, all varints. The int64 times and the int32 fields cost 10
    /// bytes when negative.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Number != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Number);
      }
      if (Id != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Id);
      }
      if (LastUnlockTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(LastUnlockTime);
      }
      if (State != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) State);
      }
      if (Lv != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Lv);
      }
      if (RemainTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(RemainTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Number != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Number);
      }
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (LastUnlockTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastUnlockTime);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (Lv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
      }
      if (RemainTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RemainTime);
      }
      return size;
    }

    /// <summary>
    /// A zero or default State in other never clears the value here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChestPos other) {
      if (other == null) {
        return;
      }
      if (other.Number != 0) {
        Number = other.Number;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.LastUnlockTime != 0L) {
        LastUnlockTime = other.LastUnlockTime;
      }
      if (other.State != 0) {
        State = other.State;
      }
      if (other.Lv != 0) {
        Lv = other.Lv;
      }
      if (other.RemainTime != 0L) {
        RemainTime = other.RemainTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Number = input.ReadInt32();
            break;
          }
          case 16: {
            Id = input.ReadUInt32();
            break;
          }
          case 24: {
            LastUnlockTime = input.ReadInt64();
            break;
          }
          case 32: {
            // The ChestState cast stores undeclared values unchanged.
            state_ = (global::SelveNo.ChestState) input.ReadEnum();
            break;
          }
          case 40: {
            Lv = input.ReadInt32();
            break;
          }
          case 48: {
            RemainTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChestRecord. It has ten int32 or int64 counters and times, plus
  /// a repeated ChestPos list as field 11.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChestRecord)]
  public sealed class ChestRecordMsg : pb::IMessage<ChestRecordMsg> {
    private static readonly pb::MessageParser<ChestRecordMsg> _parser = new pb::MessageParser<ChestRecordMsg>(() => new ChestRecordMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChestRecordMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[55]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestRecordMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestRecordMsg(ChestRecordMsg other) : this() {
      freeOpenedCount_ = other.freeOpenedCount_;
      freeLastTime_ = other.freeLastTime_;
      freeOwnerCount_ = other.freeOwnerCount_;
      leagueGoalDiffCount_ = other.leagueGoalDiffCount_;
      leagueNextTime_ = other.leagueNextTime_;
      leagueTodayCanGainedCount_ = other.leagueTodayCanGainedCount_;
      guideOpenedCount_ = other.guideOpenedCount_;
      gainedCount_ = other.gainedCount_;
      leagueOwnedCount_ = other.leagueOwnedCount_;
      nextResetFreeTime_ = other.nextResetFreeTime_;
      // ChestPos4 gets its own cloned list. The other fields are value types.
      chestPos4_ = other.chestPos4_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestRecordMsg Clone() {
      return new ChestRecordMsg(this);
    }

    /// <summary>Field number for the "free_opened_count" field.</summary>
    public const int FreeOpenedCountFieldNumber = 1;
    private int freeOpenedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeOpenedCount {
      get { return freeOpenedCount_; }
      set {
        freeOpenedCount_ = value;
      }
    }

    /// <summary>Field number for the "free_last_time" field.</summary>
    public const int FreeLastTimeFieldNumber = 2;
    private long freeLastTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FreeLastTime {
      get { return freeLastTime_; }
      set {
        freeLastTime_ = value;
      }
    }

    /// <summary>Field number for the "free_owner_count" field.</summary>
    public const int FreeOwnerCountFieldNumber = 3;
    private int freeOwnerCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeOwnerCount {
      get { return freeOwnerCount_; }
      set {
        freeOwnerCount_ = value;
      }
    }

    /// <summary>Field number for the "league_goal_diff_count" field.</summary>
    public const int LeagueGoalDiffCountFieldNumber = 4;
    private int leagueGoalDiffCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueGoalDiffCount {
      get { return leagueGoalDiffCount_; }
      set {
        leagueGoalDiffCount_ = value;
      }
    }

    /// <summary>Field number for the "league_next_time" field.</summary>
    public const int LeagueNextTimeFieldNumber = 5;
    private long leagueNextTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeagueNextTime {
      get { return leagueNextTime_; }
      set {
        leagueNextTime_ = value;
      }
    }

    /// <summary>Field number for the "league_today_can_gained_count" field.</summary>
    public const int LeagueTodayCanGainedCountFieldNumber = 6;
    private int leagueTodayCanGainedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueTodayCanGainedCount {
      get { return leagueTodayCanGainedCount_; }
      set {
        leagueTodayCanGainedCount_ = value;
      }
    }

    /// <summary>Field number for the "guide_opened_count" field.</summary>
    public const int GuideOpenedCountFieldNumber = 7;
    private int guideOpenedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GuideOpenedCount {
      get { return guideOpenedCount_; }
      set {
        guideOpenedCount_ = value;
      }
    }

    /// <summary>Field number for the "gained_count" field.</summary>
    public const int GainedCountFieldNumber = 8;
    private int gainedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GainedCount {
      get { return gainedCount_; }
      set {
        gainedCount_ = value;
      }
    }

    /// <summary>Field number for the "league_owned_count" field.</summary>
    public const int LeagueOwnedCountFieldNumber = 9;
    private int leagueOwnedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueOwnedCount {
      get { return leagueOwnedCount_; }
      set {
        leagueOwnedCount_ = value;
      }
    }

    /// <summary>Field number for the "next_reset_free_time" field.</summary>
    public const int NextResetFreeTimeFieldNumber = 10;
    private long nextResetFreeTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextResetFreeTime {
      get { return nextResetFreeTime_; }
      set {
        nextResetFreeTime_ = value;
      }
    }

    /// <summary>Field number for the "chest_pos4" field.</summary>
    public const int ChestPos4FieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 as length-delimited (11 × 8 + 2). It still fits in one byte because 90 is
    /// below 128.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.ChestPos> _repeated_chestPos4__codec
        = pb::FieldCodec.ForMessage(90, global::SelveNo.ChestPos.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.ChestPos> chestPos4_ = new pbc::RepeatedField<global::SelveNo.ChestPos>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.ChestPos> ChestPos4 {
      get { return chestPos4_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChestRecordMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChestRecordMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (FreeOpenedCount != other.FreeOpenedCount) return false;
      if (FreeLastTime != other.FreeLastTime) return false;
      if (FreeOwnerCount != other.FreeOwnerCount) return false;
      if (LeagueGoalDiffCount != other.LeagueGoalDiffCount) return false;
      if (LeagueNextTime != other.LeagueNextTime) return false;
      if (LeagueTodayCanGainedCount != other.LeagueTodayCanGainedCount) return false;
      if (GuideOpenedCount != other.GuideOpenedCount) return false;
      if (GainedCount != other.GainedCount) return false;
      if (LeagueOwnedCount != other.LeagueOwnedCount) return false;
      if (NextResetFreeTime != other.NextResetFreeTime) return false;
      if(!chestPos4_.Equals(other.chestPos4_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (FreeOpenedCount != 0) hash ^= FreeOpenedCount.GetHashCode();
      if (FreeLastTime != 0L) hash ^= FreeLastTime.GetHashCode();
      if (FreeOwnerCount != 0) hash ^= FreeOwnerCount.GetHashCode();
      if (LeagueGoalDiffCount != 0) hash ^= LeagueGoalDiffCount.GetHashCode();
      if (LeagueNextTime != 0L) hash ^= LeagueNextTime.GetHashCode();
      if (LeagueTodayCanGainedCount != 0) hash ^= LeagueTodayCanGainedCount.GetHashCode();
      if (GuideOpenedCount != 0) hash ^= GuideOpenedCount.GetHashCode();
      if (GainedCount != 0) hash ^= GainedCount.GetHashCode();
      if (LeagueOwnedCount != 0) hash ^= LeagueOwnedCount.GetHashCode();
      if (NextResetFreeTime != 0L) hash ^= NextResetFreeTime.GetHashCode();
      hash ^= chestPos4_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// The ten scalar fields use tags 8 to 80 and are skipped when zero. The ChestPos4 records come
    /// last.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (FreeOpenedCount != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(FreeOpenedCount);
      }
      if (FreeLastTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(FreeLastTime);
      }
      if (FreeOwnerCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(FreeOwnerCount);
      }
      if (LeagueGoalDiffCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LeagueGoalDiffCount);
      }
      if (LeagueNextTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(LeagueNextTime);
      }
      if (LeagueTodayCanGainedCount != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(LeagueTodayCanGainedCount);
      }
      if (GuideOpenedCount != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(GuideOpenedCount);
      }
      if (GainedCount != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(GainedCount);
      }
      if (LeagueOwnedCount != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(LeagueOwnedCount);
      }
      if (NextResetFreeTime != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(NextResetFreeTime);
      }
      chestPos4_.WriteTo(output, _repeated_chestPos4__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FreeOpenedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeOpenedCount);
      }
      if (FreeLastTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FreeLastTime);
      }
      if (FreeOwnerCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeOwnerCount);
      }
      if (LeagueGoalDiffCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueGoalDiffCount);
      }
      if (LeagueNextTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeagueNextTime);
      }
      if (LeagueTodayCanGainedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueTodayCanGainedCount);
      }
      if (GuideOpenedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuideOpenedCount);
      }
      if (GainedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GainedCount);
      }
      if (LeagueOwnedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueOwnedCount);
      }
      if (NextResetFreeTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextResetFreeTime);
      }
      size += chestPos4_.CalculateSize(_repeated_chestPos4__codec);
      return size;
    }

    /// <summary>
    /// Non-zero counters overwrite. ChestPos4 entries are appended, so merging a record into itself
    /// doubles the positions.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChestRecordMsg other) {
      if (other == null) {
        return;
      }
      if (other.FreeOpenedCount != 0) {
        FreeOpenedCount = other.FreeOpenedCount;
      }
      if (other.FreeLastTime != 0L) {
        FreeLastTime = other.FreeLastTime;
      }
      if (other.FreeOwnerCount != 0) {
        FreeOwnerCount = other.FreeOwnerCount;
      }
      if (other.LeagueGoalDiffCount != 0) {
        LeagueGoalDiffCount = other.LeagueGoalDiffCount;
      }
      if (other.LeagueNextTime != 0L) {
        LeagueNextTime = other.LeagueNextTime;
      }
      if (other.LeagueTodayCanGainedCount != 0) {
        LeagueTodayCanGainedCount = other.LeagueTodayCanGainedCount;
      }
      if (other.GuideOpenedCount != 0) {
        GuideOpenedCount = other.GuideOpenedCount;
      }
      if (other.GainedCount != 0) {
        GainedCount = other.GainedCount;
      }
      if (other.LeagueOwnedCount != 0) {
        LeagueOwnedCount = other.LeagueOwnedCount;
      }
      if (other.NextResetFreeTime != 0L) {
        NextResetFreeTime = other.NextResetFreeTime;
      }
      chestPos4_.Add(other.chestPos4_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            FreeOpenedCount = input.ReadInt32();
            break;
          }
          case 16: {
            FreeLastTime = input.ReadInt64();
            break;
          }
          case 24: {
            FreeOwnerCount = input.ReadInt32();
            break;
          }
          case 32: {
            LeagueGoalDiffCount = input.ReadInt32();
            break;
          }
          case 40: {
            LeagueNextTime = input.ReadInt64();
            break;
          }
          case 48: {
            LeagueTodayCanGainedCount = input.ReadInt32();
            break;
          }
          case 56: {
            GuideOpenedCount = input.ReadInt32();
            break;
          }
          case 64: {
            GainedCount = input.ReadInt32();
            break;
          }
          case 72: {
            LeagueOwnedCount = input.ReadInt32();
            break;
          }
          case 80: {
            NextResetFreeTime = input.ReadInt64();
            break;
          }
          case 90: {
            // Each tag-90 record appends one ChestPos.
            chestPos4_.AddEntriesFrom(input, _repeated_chestPos4__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChestUnlock. It has a uint ChestId, an int32 Pos, a bool
  /// Succeeded, and a nested ChestPos as field 4.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChestUnlock)]
  public sealed class UnlockChestMsg : pb::IMessage<UnlockChestMsg> {
    private static readonly pb::MessageParser<UnlockChestMsg> _parser = new pb::MessageParser<UnlockChestMsg>(() => new UnlockChestMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UnlockChestMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[56]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnlockChestMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnlockChestMsg(UnlockChestMsg other) : this() {
      chestId_ = other.chestId_;
      pos_ = other.pos_;
      succeeded_ = other.succeeded_;
      // Chest is deep-copied with Clone. A null Chest stays null.
      Chest = other.chest_ != null ? other.Chest.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnlockChestMsg Clone() {
      return new UnlockChestMsg(this);
    }

    /// <summary>Field number for the "chest_id" field.</summary>
    public const int ChestIdFieldNumber = 1;
    private uint chestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestId {
      get { return chestId_; }
      set {
        chestId_ = value;
      }
    }

    /// <summary>Field number for the "pos" field.</summary>
    public const int PosFieldNumber = 2;
    private int pos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pos {
      get { return pos_; }
      set {
        pos_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 3;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>Field number for the "chest" field.</summary>
    public const int ChestFieldNumber = 4;
    private global::SelveNo.ChestPos chest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestPos Chest {
      get { return chest_; }
      set {
        chest_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UnlockChestMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UnlockChestMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChestId != other.ChestId) return false;
      if (Pos != other.Pos) return false;
      if (Succeeded != other.Succeeded) return false;
      if (!object.Equals(Chest, other.Chest)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ChestId != 0) hash ^= ChestId.GetHashCode();
      if (Pos != 0) hash ^= Pos.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      if (chest_ != null) hash ^= Chest.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 34 is the nested ChestPos, with length prefix. A null Chest is left out; an empty one is
    /// still written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChestId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ChestId);
      }
      if (Pos != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Pos);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
      if (chest_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Chest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ChestId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
      }
      if (Pos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      if (chest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Chest);
      }
      return size;
    }

    /// <summary>
    /// Chest merges field by field into the existing ChestPos, which is created empty if missing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UnlockChestMsg other) {
      if (other == null) {
        return;
      }
      if (other.ChestId != 0) {
        ChestId = other.ChestId;
      }
      if (other.Pos != 0) {
        Pos = other.Pos;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      if (other.chest_ != null) {
        if (chest_ == null) {
          chest_ = new global::SelveNo.ChestPos();
        }
        Chest.MergeFrom(other.Chest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ChestId = input.ReadUInt32();
            break;
          }
          case 16: {
            Pos = input.ReadInt32();
            break;
          }
          case 24: {
            Succeeded = input.ReadBool();
            break;
          }
          case 34: {
            if (chest_ == null) {
              chest_ = new global::SelveNo.ChestPos();
            }
            // A second field-4 record merges into the Chest read so far.
            input.ReadMessage(chest_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChestUnlocked. It has Pos and Succeeded plus a nested ChestPos
  /// as field 3.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChestUnlocked)]
  public sealed class UnlockedChestMsg : pb::IMessage<UnlockedChestMsg> {
    private static readonly pb::MessageParser<UnlockedChestMsg> _parser = new pb::MessageParser<UnlockedChestMsg>(() => new UnlockedChestMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UnlockedChestMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[57]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnlockedChestMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnlockedChestMsg(UnlockedChestMsg other) : this() {
      pos_ = other.pos_;
      succeeded_ = other.succeeded_;
      Chest = other.chest_ != null ? other.Chest.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnlockedChestMsg Clone() {
      return new UnlockedChestMsg(this);
    }

    /// <summary>Field number for the "pos" field.</summary>
    public const int PosFieldNumber = 1;
    private int pos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pos {
      get { return pos_; }
      set {
        pos_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 2;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>Field number for the "chest" field.</summary>
    public const int ChestFieldNumber = 3;
    private global::SelveNo.ChestPos chest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestPos Chest {
      get { return chest_; }
      set {
        chest_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UnlockedChestMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UnlockedChestMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Pos != other.Pos) return false;
      if (Succeeded != other.Succeeded) return false;
      if (!object.Equals(Chest, other.Chest)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Pos != 0) hash ^= Pos.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      if (chest_ != null) hash ^= Chest.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 and 16 are varints, and tag 26 (3 × 8 + 2) is the nested ChestPos.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Pos != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Pos);
      }
      if (Succeeded != false) {
        output.WriteRawTag(16);
        output.WriteBool(Succeeded);
      }
      if (chest_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Chest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Pos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      if (chest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Chest);
      }
      return size;
    }

    /// <summary>
    /// Chest is merged recursively rather than replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UnlockedChestMsg other) {
      if (other == null) {
        return;
      }
      if (other.Pos != 0) {
        Pos = other.Pos;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      if (other.chest_ != null) {
        if (chest_ == null) {
          chest_ = new global::SelveNo.ChestPos();
        }
        Chest.MergeFrom(other.Chest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Pos = input.ReadInt32();
            break;
          }
          case 16: {
            Succeeded = input.ReadBool();
            break;
          }
          case 26: {
            if (chest_ == null) {
              chest_ = new global::SelveNo.ChestPos();
            }
            input.ReadMessage(chest_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpRightAwayUnlock, with an int32 Pos and a bool Succeeded. Pos = 0
  /// with Succeeded = false is a zero-byte payload.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpRightAwayUnlock)]
  public sealed class RightAwayUnlockMsg : pb::IMessage<RightAwayUnlockMsg> {
    private static readonly pb::MessageParser<RightAwayUnlockMsg> _parser = new pb::MessageParser<RightAwayUnlockMsg>(() => new RightAwayUnlockMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RightAwayUnlockMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[58]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RightAwayUnlockMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RightAwayUnlockMsg(RightAwayUnlockMsg other) : this() {
      pos_ = other.pos_;
      succeeded_ = other.succeeded_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RightAwayUnlockMsg Clone() {
      return new RightAwayUnlockMsg(this);
    }

    /// <summary>Field number for the "pos" field.</summary>
    public const int PosFieldNumber = 1;
    private int pos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pos {
      get { return pos_; }
      set {
        pos_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 2;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RightAwayUnlockMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RightAwayUnlockMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Pos != other.Pos) return false;
      if (Succeeded != other.Succeeded) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Pos != 0) hash ^= Pos.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 and 16 are varints. A negative Pos costs 10 value bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Pos != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Pos);
      }
      if (Succeeded != false) {
        output.WriteRawTag(16);
        output.WriteBool(Succeeded);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Pos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RightAwayUnlockMsg other) {
      if (other == null) {
        return;
      }
      if (other.Pos != 0) {
        Pos = other.Pos;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Pos = input.ReadInt32();
            break;
          }
          case 16: {
            Succeeded = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChestOpen. It has three scalars plus two nested messages: a
  /// ChestContent as field 4 and a ChestPos as field 5.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChestOpen)]
  public sealed class OpenChestMsg : pb::IMessage<OpenChestMsg> {
    private static readonly pb::MessageParser<OpenChestMsg> _parser = new pb::MessageParser<OpenChestMsg>(() => new OpenChestMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OpenChestMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[59]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OpenChestMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OpenChestMsg(OpenChestMsg other) : this() {
      id_ = other.id_;
      pos_ = other.pos_;
      succeeded_ = other.succeeded_;
      // Content and Chest are each deep-copied when present, and nulls stay null.
      Content = other.content_ != null ? other.Content.Clone() : null;
      Chest = other.chest_ != null ? other.Chest.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OpenChestMsg Clone() {
      return new OpenChestMsg(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "pos" field.</summary>
    public const int PosFieldNumber = 2;
    private int pos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pos {
      get { return pos_; }
      set {
        pos_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 3;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 4;
    private global::SelveNo.ChestContent content_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestContent Content {
      get { return content_; }
      set {
        content_ = value;
      }
    }

    /// <summary>Field number for the "chest" field.</summary>
    public const int ChestFieldNumber = 5;
    private global::SelveNo.ChestPos chest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestPos Chest {
      get { return chest_; }
      set {
        chest_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OpenChestMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OpenChestMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Pos != other.Pos) return false;
      if (Succeeded != other.Succeeded) return false;
      if (!object.Equals(Content, other.Content)) return false;
      if (!object.Equals(Chest, other.Chest)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Pos != 0) hash ^= Pos.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      if (content_ != null) hash ^= Content.GetHashCode();
      if (chest_ != null) hash ^= Chest.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 34 is Content and tag 42 is Chest (5 × 8 + 2). Each is written only when non-null, even
    /// if empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Pos != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Pos);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
      if (content_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Content);
      }
      if (chest_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Chest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Pos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      if (content_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Content);
      }
      if (chest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Chest);
      }
      return size;
    }

    /// <summary>
    /// Content and Chest merge recursively. Each is created empty first when missing here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OpenChestMsg other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Pos != 0) {
        Pos = other.Pos;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      if (other.content_ != null) {
        if (content_ == null) {
          content_ = new global::SelveNo.ChestContent();
        }
        Content.MergeFrom(other.Content);
      }
      if (other.chest_ != null) {
        if (chest_ == null) {
          chest_ = new global::SelveNo.ChestPos();
        }
        Chest.MergeFrom(other.Chest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Pos = input.ReadInt32();
            break;
          }
          case 24: {
            Succeeded = input.ReadBool();
            break;
          }
          // Repeated field-4 or field-5 records merge into the values read so far.
          case 34: {
            if (content_ == null) {
              content_ = new global::SelveNo.ChestContent();
            }
            input.ReadMessage(content_);
            break;
          }
          case 42: {
            if (chest_ == null) {
              chest_ = new global::SelveNo.ChestPos();
            }
            input.ReadMessage(chest_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChestGain, with eight fields. Field 4 is a nested ChestPos; the
  /// others are counters and an int64 time.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChestGain)]
  public sealed class GainChestMsg : pb::IMessage<GainChestMsg> {
    private static readonly pb::MessageParser<GainChestMsg> _parser = new pb::MessageParser<GainChestMsg>(() => new GainChestMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GainChestMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[60]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainChestMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainChestMsg(GainChestMsg other) : this() {
      id_ = other.id_;
      pos_ = other.pos_;
      succeeded_ = other.succeeded_;
      // Only Chest needs a deep copy; the remaining fields are value types.
      Chest = other.chest_ != null ? other.Chest.Clone() : null;
      freeOpenedCount_ = other.freeOpenedCount_;
      freeLastTime_ = other.freeLastTime_;
      freeOwnerCount_ = other.freeOwnerCount_;
      guideOpenedCount_ = other.guideOpenedCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainChestMsg Clone() {
      return new GainChestMsg(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "pos" field.</summary>
    public const int PosFieldNumber = 2;
    private int pos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pos {
      get { return pos_; }
      set {
        pos_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 3;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>Field number for the "chest" field.</summary>
    public const int ChestFieldNumber = 4;
    private global::SelveNo.ChestPos chest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestPos Chest {
      get { return chest_; }
      set {
        chest_ = value;
      }
    }

    /// <summary>Field number for the "free_opened_count" field.</summary>
    public const int FreeOpenedCountFieldNumber = 5;
    private int freeOpenedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeOpenedCount {
      get { return freeOpenedCount_; }
      set {
        freeOpenedCount_ = value;
      }
    }

    /// <summary>Field number for the "free_last_time" field.</summary>
    public const int FreeLastTimeFieldNumber = 6;
    private long freeLastTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FreeLastTime {
      get { return freeLastTime_; }
      set {
        freeLastTime_ = value;
      }
    }

    /// <summary>Field number for the "free_owner_count" field.</summary>
    public const int FreeOwnerCountFieldNumber = 7;
    private int freeOwnerCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeOwnerCount {
      get { return freeOwnerCount_; }
      set {
        freeOwnerCount_ = value;
      }
    }

    /// <summary>Field number for the "guide_opened_count" field.</summary>
    public const int GuideOpenedCountFieldNumber = 8;
    private int guideOpenedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GuideOpenedCount {
      get { return guideOpenedCount_; }
      set {
        guideOpenedCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GainChestMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GainChestMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Pos != other.Pos) return false;
      if (Succeeded != other.Succeeded) return false;
      if (!object.Equals(Chest, other.Chest)) return false;
      if (FreeOpenedCount != other.FreeOpenedCount) return false;
      if (FreeLastTime != other.FreeLastTime) return false;
      if (FreeOwnerCount != other.FreeOwnerCount) return false;
      if (GuideOpenedCount != other.GuideOpenedCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Pos != 0) hash ^= Pos.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      if (chest_ != null) hash ^= Chest.GetHashCode();
      if (FreeOpenedCount != 0) hash ^= FreeOpenedCount.GetHashCode();
      if (FreeLastTime != 0L) hash ^= FreeLastTime.GetHashCode();
      if (FreeOwnerCount != 0) hash ^= FreeOwnerCount.GetHashCode();
      if (GuideOpenedCount != 0) hash ^= GuideOpenedCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 34 for Chest sits between varint tags 24 and 40, keeping ascending field order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Pos != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Pos);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
      if (chest_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Chest);
      }
      if (FreeOpenedCount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(FreeOpenedCount);
      }
      if (FreeLastTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(FreeLastTime);
      }
      if (FreeOwnerCount != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(FreeOwnerCount);
      }
      if (GuideOpenedCount != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(GuideOpenedCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Pos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      if (chest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Chest);
      }
      if (FreeOpenedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeOpenedCount);
      }
      if (FreeLastTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FreeLastTime);
      }
      if (FreeOwnerCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeOwnerCount);
      }
      if (GuideOpenedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuideOpenedCount);
      }
      return size;
    }

    /// <summary>
    /// Chest merges recursively. The counters overwrite only when non-zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GainChestMsg other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Pos != 0) {
        Pos = other.Pos;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      if (other.chest_ != null) {
        if (chest_ == null) {
          chest_ = new global::SelveNo.ChestPos();
        }
        Chest.MergeFrom(other.Chest);
      }
      if (other.FreeOpenedCount != 0) {
        FreeOpenedCount = other.FreeOpenedCount;
      }
      if (other.FreeLastTime != 0L) {
        FreeLastTime = other.FreeLastTime;
      }
      if (other.FreeOwnerCount != 0) {
        FreeOwnerCount = other.FreeOwnerCount;
      }
      if (other.GuideOpenedCount != 0) {
        GuideOpenedCount = other.GuideOpenedCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Pos = input.ReadInt32();
            break;
          }
          case 24: {
            Succeeded = input.ReadBool();
            break;
          }
          case 34: {
            if (chest_ == null) {
              chest_ = new global::SelveNo.ChestPos();
            }
            input.ReadMessage(chest_);
            break;
          }
          case 40: {
            FreeOpenedCount = input.ReadInt32();
            break;
          }
          case 48: {
            FreeLastTime = input.ReadInt64();
            break;
          }
          case 56: {
            FreeOwnerCount = input.ReadInt32();
            break;
          }
          case 64: {
            GuideOpenedCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute. It holds three int32 limits and a float coefficient as
  /// field 4, which is sent as fixed 32 bits.
  /// </summary>
  public sealed class chest_config : pb::IMessage<chest_config> {
    private static readonly pb::MessageParser<chest_config> _parser = new pb::MessageParser<chest_config>(() => new chest_config());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<chest_config> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[65]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public chest_config() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public chest_config(chest_config other) : this() {
      ownerFreeMaxCount_ = other.ownerFreeMaxCount_;
      freeMaxCount_ = other.freeMaxCount_;
      leagueGoalDiffCost_ = other.leagueGoalDiffCost_;
      rightawayCostCoefficient_ = other.rightawayCostCoefficient_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public chest_config Clone() {
      return new chest_config(this);
    }

    /// <summary>Field number for the "owner_free_max_count" field.</summary>
    public const int OwnerFreeMaxCountFieldNumber = 1;
    private int ownerFreeMaxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OwnerFreeMaxCount {
      get { return ownerFreeMaxCount_; }
      set {
        ownerFreeMaxCount_ = value;
      }
    }

    /// <summary>Field number for the "free_max_count" field.</summary>
    public const int FreeMaxCountFieldNumber = 2;
    private int freeMaxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeMaxCount {
      get { return freeMaxCount_; }
      set {
        freeMaxCount_ = value;
      }
    }

    /// <summary>Field number for the "league_goal_diff_cost" field.</summary>
    public const int LeagueGoalDiffCostFieldNumber = 3;
    private int leagueGoalDiffCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueGoalDiffCost {
      get { return leagueGoalDiffCost_; }
      set {
        leagueGoalDiffCost_ = value;
      }
    }

    /// <summary>Field number for the "rightaway_cost_coefficient" field.</summary>
    public const int RightawayCostCoefficientFieldNumber = 4;
    private float rightawayCostCoefficient_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float RightawayCostCoefficient {
      get { return rightawayCostCoefficient_; }
      set {
        rightawayCostCoefficient_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as chest_config);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(chest_config other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OwnerFreeMaxCount != other.OwnerFreeMaxCount) return false;
      if (FreeMaxCount != other.FreeMaxCount) return false;
      if (LeagueGoalDiffCost != other.LeagueGoalDiffCost) return false;
      // Float comparison uses !=, so a coefficient of NaN makes a message unequal even to its own
      // clone. On the other hand, -0F and 0F compare equal.
      if (RightawayCostCoefficient != other.RightawayCostCoefficient) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (OwnerFreeMaxCount != 0) hash ^= OwnerFreeMaxCount.GetHashCode();
      if (FreeMaxCount != 0) hash ^= FreeMaxCount.GetHashCode();
      if (LeagueGoalDiffCost != 0) hash ^= LeagueGoalDiffCost.GetHashCode();
      // A coefficient of 0F or -0F is left out of the hash, matching WriteTo, which also skips
      // both.
      if (RightawayCostCoefficient != 0F) hash ^= RightawayCostCoefficient.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (OwnerFreeMaxCount != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(OwnerFreeMaxCount);
      }
      if (FreeMaxCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FreeMaxCount);
      }
      if (LeagueGoalDiffCost != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LeagueGoalDiffCost);
      }
      // The test 0F != 0F is false for -0F as well as 0F, so a negative zero is never written and
      // reads back as positive zero. NaN is not equal to 0, so NaN is written.
      if (RightawayCostCoefficient != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(RightawayCostCoefficient);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OwnerFreeMaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OwnerFreeMaxCount);
      }
      if (FreeMaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeMaxCount);
      }
      if (LeagueGoalDiffCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueGoalDiffCost);
      }
      if (RightawayCostCoefficient != 0F) {
        // A float is sent with the fixed 32-bit wire type, so it always costs 1 tag byte plus
        // exactly 4 bytes, whatever its value.
        size += 1 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(chest_config other) {
      if (other == null) {
        return;
      }
      if (other.OwnerFreeMaxCount != 0) {
        OwnerFreeMaxCount = other.OwnerFreeMaxCount;
      }
      if (other.FreeMaxCount != 0) {
        FreeMaxCount = other.FreeMaxCount;
      }
      if (other.LeagueGoalDiffCost != 0) {
        LeagueGoalDiffCost = other.LeagueGoalDiffCost;
      }
      if (other.RightawayCostCoefficient != 0F) {
        RightawayCostCoefficient = other.RightawayCostCoefficient;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            OwnerFreeMaxCount = input.ReadInt32();
            break;
          }
          case 16: {
            FreeMaxCount = input.ReadInt32();
            break;
          }
          case 24: {
            LeagueGoalDiffCost = input.ReadInt32();
            break;
          }
          // Tag 37 is field 4 with wire type 5, the fixed 32-bit type (4 × 8 + 5). A
          // varint-encoded field 4 would arrive as tag 32, fall to the default case and be
          // skipped.
          case 37: {
            RightawayCostCoefficient = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute, and the element type of Chest.Drops. It has a uint
  /// ChestId and six int32 values.
  /// </summary>
  public sealed class ChestDrop : pb::IMessage<ChestDrop> {
    private static readonly pb::MessageParser<ChestDrop> _parser = new pb::MessageParser<ChestDrop>(() => new ChestDrop());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChestDrop> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[66]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestDrop() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestDrop(ChestDrop other) : this() {
      chestId_ = other.chestId_;
      level_ = other.level_;
      price_ = other.price_;
      cardCount_ = other.cardCount_;
      rareGarentee_ = other.rareGarentee_;
      epicGarentee_ = other.epicGarentee_;
      commonGarentee_ = other.commonGarentee_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestDrop Clone() {
      return new ChestDrop(this);
    }

    /// <summary>Field number for the "chest_id" field.</summary>
    public const int ChestIdFieldNumber = 1;
    private uint chestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestId {
      get { return chestId_; }
      set {
        chestId_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 2;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 3;
    private int price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "card_count" field.</summary>
    public const int CardCountFieldNumber = 4;
    private int cardCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CardCount {
      get { return cardCount_; }
      set {
        cardCount_ = value;
      }
    }

    /// <summary>Field number for the "rare_garentee" field.</summary>
    public const int RareGarenteeFieldNumber = 5;
    private int rareGarentee_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RareGarentee {
      get { return rareGarentee_; }
      set {
        rareGarentee_ = value;
      }
    }

    /// <summary>Field number for the "epic_garentee" field.</summary>
    public const int EpicGarenteeFieldNumber = 6;
    private int epicGarentee_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EpicGarentee {
      get { return epicGarentee_; }
      set {
        epicGarentee_ = value;
      }
    }

    /// <summary>Field number for the "common_garentee" field.</summary>
    public const int CommonGarenteeFieldNumber = 7;
    private int commonGarentee_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommonGarentee {
      get { return commonGarentee_; }
      set {
        commonGarentee_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChestDrop);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChestDrop other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChestId != other.ChestId) return false;
      if (Level != other.Level) return false;
      if (Price != other.Price) return false;
      if (CardCount != other.CardCount) return false;
      if (RareGarentee != other.RareGarentee) return false;
      if (EpicGarentee != other.EpicGarentee) return false;
      if (CommonGarentee != other.CommonGarentee) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ChestId != 0) hash ^= ChestId.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Price != 0) hash ^= Price.GetHashCode();
      if (CardCount != 0) hash ^= CardCount.GetHashCode();
      if (RareGarentee != 0) hash ^= RareGarentee.GetHashCode();
      if (EpicGarentee != 0) hash ^= EpicGarentee.GetHashCode();
      if (CommonGarentee != 0) hash ^= CommonGarentee.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 to 56 are fields 1 to 7 as varints. Negative int32 values take 10 value bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChestId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ChestId);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (Price != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Price);
      }
      if (CardCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CardCount);
      }
      if (RareGarentee != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(RareGarentee);
      }
      if (EpicGarentee != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(EpicGarentee);
      }
      if (CommonGarentee != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(CommonGarentee);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ChestId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Price != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if (CardCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CardCount);
      }
      if (RareGarentee != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RareGarentee);
      }
      if (EpicGarentee != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EpicGarentee);
      }
      if (CommonGarentee != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommonGarentee);
      }
      return size;
    }

    /// <summary>
    /// Zero values in other never overwrite values here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChestDrop other) {
      if (other == null) {
        return;
      }
      if (other.ChestId != 0) {
        ChestId = other.ChestId;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Price != 0) {
        Price = other.Price;
      }
      if (other.CardCount != 0) {
        CardCount = other.CardCount;
      }
      if (other.RareGarentee != 0) {
        RareGarentee = other.RareGarentee;
      }
      if (other.EpicGarentee != 0) {
        EpicGarentee = other.EpicGarentee;
      }
      if (other.CommonGarentee != 0) {
        CommonGarentee = other.CommonGarentee;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ChestId = input.ReadUInt32();
            break;
          }
          case 16: {
            Level = input.ReadInt32();
            break;
          }
          case 24: {
            Price = input.ReadInt32();
            break;
          }
          case 32: {
            CardCount = input.ReadInt32();
            break;
          }
          case 40: {
            RareGarentee = input.ReadInt32();
            break;
          }
          case 48: {
            EpicGarentee = input.ReadInt32();
            break;
          }
          case 56: {
            CommonGarentee = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpResetMsg, with its own nested Type enum and an int64 ResetTime.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpResetMsg)]
  public sealed class ResetMsg : pb::IMessage<ResetMsg> {
    private static readonly pb::MessageParser<ResetMsg> _parser = new pb::MessageParser<ResetMsg>(() => new ResetMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResetMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[67]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResetMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResetMsg(ResetMsg other) : this() {
      type_ = other.type_;
      resetTime_ = other.resetTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResetMsg Clone() {
      return new ResetMsg(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private global::SelveNo.ResetMsg.Types.Type type_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ResetMsg.Types.Type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "reset_time" field.</summary>
    public const int ResetTimeFieldNumber = 2;
    private long resetTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ResetTime {
      get { return resetTime_; }
      set {
        resetTime_ = value;
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ResetMsg message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// OriginalName keeps the .proto spelling for JSON and reflection. No = 0 is the default and
      /// is never written, so Type = No and a missing Type look the same to a receiver.
      /// </summary>
      public enum Type {
        [pbr::OriginalName("NO")] No = 0,
        [pbr::OriginalName("FREE_CHEST")] FreeChest = 1,
        [pbr::OriginalName("LEAGUE_CHEST")] LeagueChest = 2,
      }

    }
    #endregion

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ResetMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResetMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (ResetTime != other.ResetTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type != 0) hash ^= Type.GetHashCode();
      if (ResetTime != 0L) hash ^= ResetTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 sends Type as its int value and tag 16 sends ResetTime as an int64 varint.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (ResetTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ResetTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (ResetTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ResetTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResetMsg other) {
      if (other == null) {
        return;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.ResetTime != 0L) {
        ResetTime = other.ResetTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The cast keeps numbers the nested enum does not name, such as 3, unchanged.
            type_ = (global::SelveNo.ResetMsg.Types.Type) input.ReadEnum();
            break;
          }
          case 16: {
            ResetTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpChestGenerate, with a ChestType enum and a uint Id.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpChestGenerate)]
  public sealed class GenerateChestMsg : pb::IMessage<GenerateChestMsg> {
    private static readonly pb::MessageParser<GenerateChestMsg> _parser = new pb::MessageParser<GenerateChestMsg>(() => new GenerateChestMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GenerateChestMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[68]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateChestMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateChestMsg(GenerateChestMsg other) : this() {
      type_ = other.type_;
      id_ = other.id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateChestMsg Clone() {
      return new GenerateChestMsg(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private global::SelveNo.ChestType type_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GenerateChestMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GenerateChestMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (Id != other.Id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type != 0) hash ^= Type.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 sends the enum as its int value and tag 16 sends Id.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Id != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GenerateChestMsg other) {
      if (other == null) {
        return;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Undeclared ChestType numbers are stored as they are.
            type_ = (global::SelveNo.ChestType) input.ReadEnum();
            break;
          }
          case 16: {
            Id = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpRelogin, with no fields. Every instance serializes to zero
  /// bytes, all instances are Equal, and every hash is 1.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpRelogin)]
  public sealed class ReloginMsg : pb::IMessage<ReloginMsg> {
    private static readonly pb::MessageParser<ReloginMsg> _parser = new pb::MessageParser<ReloginMsg>(() => new ReloginMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReloginMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[69]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReloginMsg() {
    }

    /// <summary>
    /// With no fields, the copy is simply a new empty instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReloginMsg(ReloginMsg other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReloginMsg Clone() {
      return new ReloginMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReloginMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReloginMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReloginMsg other) {
      if (other == null) {
        return;
      }
    }

    /// <summary>
    /// Every tag is unknown here, so the whole input is skipped and nothing is kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute. It has chest id, level and count fields, a nested
  /// ChestContent as field 4, and a float ChestRewardBuff as field 5.
  /// </summary>
  public sealed class EmailAttachment : pb::IMessage<EmailAttachment> {
    private static readonly pb::MessageParser<EmailAttachment> _parser = new pb::MessageParser<EmailAttachment>(() => new EmailAttachment());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EmailAttachment> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[77]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailAttachment() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailAttachment(EmailAttachment other) : this() {
      chestId_ = other.chestId_;
      chestLv_ = other.chestLv_;
      chestCount_ = other.chestCount_;
      // EquipContent is deep-copied when present.
      EquipContent = other.equipContent_ != null ? other.EquipContent.Clone() : null;
      chestRewardBuff_ = other.chestRewardBuff_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailAttachment Clone() {
      return new EmailAttachment(this);
    }

    /// <summary>Field number for the "chest_id" field.</summary>
    public const int ChestIdFieldNumber = 1;
    private uint chestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestId {
      get { return chestId_; }
      set {
        chestId_ = value;
      }
    }

    /// <summary>Field number for the "chest_lv" field.</summary>
    public const int ChestLvFieldNumber = 2;
    private int chestLv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChestLv {
      get { return chestLv_; }
      set {
        chestLv_ = value;
      }
    }

    /// <summary>Field number for the "chest_count" field.</summary>
    public const int ChestCountFieldNumber = 3;
    private int chestCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChestCount {
      get { return chestCount_; }
      set {
        chestCount_ = value;
      }
    }

    /// <summary>Field number for the "equipContent" field.</summary>
    public const int EquipContentFieldNumber = 4;
    private global::SelveNo.ChestContent equipContent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestContent EquipContent {
      get { return equipContent_; }
      set {
        equipContent_ = value;
      }
    }

    /// <summary>Field number for the "chest_reward_buff" field.</summary>
    public const int ChestRewardBuffFieldNumber = 5;
    private float chestRewardBuff_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ChestRewardBuff {
      get { return chestRewardBuff_; }
      set {
        chestRewardBuff_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EmailAttachment);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EmailAttachment other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChestId != other.ChestId) return false;
      if (ChestLv != other.ChestLv) return false;
      if (ChestCount != other.ChestCount) return false;
      if (!object.Equals(EquipContent, other.EquipContent)) return false;
      if (ChestRewardBuff != other.ChestRewardBuff) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ChestId != 0) hash ^= ChestId.GetHashCode();
      if (ChestLv != 0) hash ^= ChestLv.GetHashCode();
      if (ChestCount != 0) hash ^= ChestCount.GetHashCode();
      if (equipContent_ != null) hash ^= EquipContent.GetHashCode();
      if (ChestRewardBuff != 0F) hash ^= ChestRewardBuff.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 34 is the nested EquipContent. Tag 45 is ChestRewardBuff with the fixed 32-bit wire type
    /// (5 × 8 + 5), always 4 value bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChestId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ChestId);
      }
      if (ChestLv != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ChestLv);
      }
      if (ChestCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ChestCount);
      }
      if (equipContent_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(EquipContent);
      }
      if (ChestRewardBuff != 0F) {
        output.WriteRawTag(45);
        output.WriteFloat(ChestRewardBuff);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ChestId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
      }
      if (ChestLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChestLv);
      }
      if (ChestCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChestCount);
      }
      if (equipContent_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EquipContent);
      }
      if (ChestRewardBuff != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    /// <summary>
    /// EquipContent merges recursively. ChestRewardBuff overwrites only when other's value is not
    /// 0F or -0F.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EmailAttachment other) {
      if (other == null) {
        return;
      }
      if (other.ChestId != 0) {
        ChestId = other.ChestId;
      }
      if (other.ChestLv != 0) {
        ChestLv = other.ChestLv;
      }
      if (other.ChestCount != 0) {
        ChestCount = other.ChestCount;
      }
      if (other.equipContent_ != null) {
        if (equipContent_ == null) {
          equipContent_ = new global::SelveNo.ChestContent();
        }
        EquipContent.MergeFrom(other.EquipContent);
      }
      if (other.ChestRewardBuff != 0F) {
        ChestRewardBuff = other.ChestRewardBuff;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ChestId = input.ReadUInt32();
            break;
          }
          case 16: {
            ChestLv = input.ReadInt32();
            break;
          }
          case 24: {
            ChestCount = input.ReadInt32();
            break;
          }
          case 34: {
            if (equipContent_ == null) {
              equipContent_ = new global::SelveNo.ChestContent();
            }
            input.ReadMessage(equipContent_);
            break;
          }
          // Tag 45 reads 4 fixed bytes. A varint-encoded field 5 would arrive as tag 40 and be
          // skipped.
          case 45: {
            ChestRewardBuff = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpGenerateEmail, carrying one nested Email as field 1.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpGenerateEmail)]
  public sealed class GenerateEmailMsg : pb::IMessage<GenerateEmailMsg> {
    private static readonly pb::MessageParser<GenerateEmailMsg> _parser = new pb::MessageParser<GenerateEmailMsg>(() => new GenerateEmailMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GenerateEmailMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[78]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateEmailMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateEmailMsg(GenerateEmailMsg other) : this() {
      // Email is deep-copied when present, and null stays null.
      Email = other.email_ != null ? other.Email.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateEmailMsg Clone() {
      return new GenerateEmailMsg(this);
    }

    /// <summary>Field number for the "email" field.</summary>
    public const int EmailFieldNumber = 1;
    private global::SelveNo.Email email_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.Email Email {
      get { return email_; }
      set {
        email_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GenerateEmailMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GenerateEmailMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Email, other.Email)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (email_ != null) hash ^= Email.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is field 1 as length-delimited. A null Email gives an empty payload; an empty Email
    /// gives the two bytes 10, 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (email_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Email);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (email_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Email);
      }
      return size;
    }

    /// <summary>
    /// Email merges recursively, created empty first when missing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GenerateEmailMsg other) {
      if (other == null) {
        return;
      }
      if (other.email_ != null) {
        if (email_ == null) {
          email_ = new global::SelveNo.Email();
        }
        Email.MergeFrom(other.Email);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (email_ == null) {
              email_ = new global::SelveNo.Email();
            }
            input.ReadMessage(email_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpReadEmail, with a uint Id and a bool Succeeded.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpReadEmail)]
  public sealed class ReadEmailMsg : pb::IMessage<ReadEmailMsg> {
    private static readonly pb::MessageParser<ReadEmailMsg> _parser = new pb::MessageParser<ReadEmailMsg>(() => new ReadEmailMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReadEmailMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[79]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadEmailMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadEmailMsg(ReadEmailMsg other) : this() {
      id_ = other.id_;
      succeeded_ = other.succeeded_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadEmailMsg Clone() {
      return new ReadEmailMsg(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 2;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReadEmailMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReadEmailMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Succeeded != other.Succeeded) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 and 16 are varints. Succeeded = false is not sent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Succeeded != false) {
        output.WriteRawTag(16);
        output.WriteBool(Succeeded);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReadEmailMsg other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Succeeded = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpGetedAttachment. It has a bool Succeeded, a packed repeated uint
  /// Id as field 2, and a repeated EmailAttachment1 list as field 3.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpGetedAttachment)]
  public sealed class GetedAttachmentMsg : pb::IMessage<GetedAttachmentMsg> {
    private static readonly pb::MessageParser<GetedAttachmentMsg> _parser = new pb::MessageParser<GetedAttachmentMsg>(() => new GetedAttachmentMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GetedAttachmentMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[80]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetedAttachmentMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetedAttachmentMsg(GetedAttachmentMsg other) : this() {
      succeeded_ = other.succeeded_;
      // Both lists are cloned, so the copy can be changed without touching the original.
      id_ = other.id_.Clone();
      attachment_ = other.attachment_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetedAttachmentMsg Clone() {
      return new GetedAttachmentMsg(this);
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 1;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with the length-delimited wire type (2 × 8 + 2). The codec therefore
    /// writes the ids packed: one tag, one length, then the varints back to back. Ids 1, 2 and 300
    /// become 18, 4, 0x01, 0x02, 0xAC 0x02, six bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_id__codec
        = pb::FieldCodec.ForUInt32(18);
    private readonly pbc::RepeatedField<uint> id_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Id {
      get { return id_; }
    }

    /// <summary>Field number for the "attachment" field.</summary>
    public const int AttachmentFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 as length-delimited. Message elements are never packed, so each gets its
    /// own record.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.EmailAttachment1> _repeated_attachment__codec
        = pb::FieldCodec.ForMessage(26, global::SelveNo.EmailAttachment1.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.EmailAttachment1> attachment_ = new pbc::RepeatedField<global::SelveNo.EmailAttachment1>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.EmailAttachment1> Attachment {
      get { return attachment_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GetedAttachmentMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GetedAttachmentMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Succeeded != other.Succeeded) return false;
      if(!id_.Equals(other.id_)) return false;
      if(!attachment_.Equals(other.attachment_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      hash ^= id_.GetHashCode();
      hash ^= attachment_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Succeeded != false) {
        output.WriteRawTag(8);
        output.WriteBool(Succeeded);
      }
      // An empty Id list writes nothing at all, not a zero-length packed block.
      id_.WriteTo(output, _repeated_id__codec);
      attachment_.WriteTo(output, _repeated_attachment__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Succeeded != false) {
        size += 1 + 1;
      }
      // The packed size is 1 tag byte, plus the length prefix, plus the sum of the varint sizes.
      size += id_.CalculateSize(_repeated_id__codec);
      size += attachment_.CalculateSize(_repeated_attachment__codec);
      return size;
    }

    /// <summary>
    /// Both lists are appended to, and Succeeded can only be raised to true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GetedAttachmentMsg other) {
      if (other == null) {
        return;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      id_.Add(other.id_);
      attachment_.Add(other.attachment_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Succeeded = input.ReadBool();
            break;
          }
          // Both encodings of field 2 are accepted. Tag 16 (2 × 8 + 0) is a single unpacked
          // varint, and tag 18 is a packed block. Either way the values are appended to Id in
          // input order, so a list split across several records is joined.
          case 16:
          case 18: {
            id_.AddEntriesFrom(input, _repeated_id__codec);
            break;
          }
          case 26: {
            attachment_.AddEntriesFrom(input, _repeated_attachment__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute. It has a repeated ChestContent list as field 1 and a
  /// single ChestContent as field 2, both using the same message type.
  /// </summary>
  public sealed class EmailAttachment1 : pb::IMessage<EmailAttachment1> {
    private static readonly pb::MessageParser<EmailAttachment1> _parser = new pb::MessageParser<EmailAttachment1>(() => new EmailAttachment1());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EmailAttachment1> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[81]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailAttachment1() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailAttachment1(EmailAttachment1 other) : this() {
      // ChestContent gets a cloned list. EquipContent is deep-copied when present.
      chestContent_ = other.chestContent_.Clone();
      EquipContent = other.equipContent_ != null ? other.EquipContent.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailAttachment1 Clone() {
      return new EmailAttachment1(this);
    }

    /// <summary>Field number for the "chestContent" field.</summary>
    public const int ChestContentFieldNumber = 1;
    private static readonly pb::FieldCodec<global::SelveNo.ChestContent> _repeated_chestContent__codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.ChestContent.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.ChestContent> chestContent_ = new pbc::RepeatedField<global::SelveNo.ChestContent>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.ChestContent> ChestContent {
      get { return chestContent_; }
    }

    /// <summary>Field number for the "equipContent" field.</summary>
    public const int EquipContentFieldNumber = 2;
    private global::SelveNo.ChestContent equipContent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestContent EquipContent {
      get { return equipContent_; }
      set {
        equipContent_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EmailAttachment1);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EmailAttachment1 other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!chestContent_.Equals(other.chestContent_)) return false;
      if (!object.Equals(EquipContent, other.EquipContent)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= chestContent_.GetHashCode();
      if (equipContent_ != null) hash ^= EquipContent.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The repeated field comes first because it is field 1. Tag 18 for EquipContent follows.
      chestContent_.WriteTo(output, _repeated_chestContent__codec);
      if (equipContent_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(EquipContent);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += chestContent_.CalculateSize(_repeated_chestContent__codec);
      if (equipContent_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EquipContent);
      }
      return size;
    }

    /// <summary>
    /// ChestContent entries are appended. EquipContent merges recursively into an existing or
    /// freshly created instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EmailAttachment1 other) {
      if (other == null) {
        return;
      }
      chestContent_.Add(other.chestContent_);
      if (other.equipContent_ != null) {
        if (equipContent_ == null) {
          equipContent_ = new global::SelveNo.ChestContent();
        }
        EquipContent.MergeFrom(other.EquipContent);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            chestContent_.AddEntriesFrom(input, _repeated_chestContent__codec);
            break;
          }
          case 18: {
            if (equipContent_ == null) {
              equipContent_ = new global::SelveNo.ChestContent();
            }
            input.ReadMessage(equipContent_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpDeleteEmail, with a packed repeated uint Id as field 1 and a
  /// bool Succeeded as field 2.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpDeleteEmail)]
  public sealed class DeleteEmailMsg : pb::IMessage<DeleteEmailMsg> {
    private static readonly pb::MessageParser<DeleteEmailMsg> _parser = new pb::MessageParser<DeleteEmailMsg>(() => new DeleteEmailMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DeleteEmailMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[82]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DeleteEmailMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DeleteEmailMsg(DeleteEmailMsg other) : this() {
      id_ = other.id_.Clone();
      succeeded_ = other.succeeded_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DeleteEmailMsg Clone() {
      return new DeleteEmailMsg(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type (1 × 8 + 2), so the ids go out packed.
    /// Ids 5 and 7 become 10, 2, 5, 7, four bytes.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_id__codec
        = pb::FieldCodec.ForUInt32(10);
    private readonly pbc::RepeatedField<uint> id_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Id {
      get { return id_; }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 2;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DeleteEmailMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DeleteEmailMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!id_.Equals(other.id_)) return false;
      if (Succeeded != other.Succeeded) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= id_.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The packed ids come first as field 1. An empty list writes nothing.
      id_.WriteTo(output, _repeated_id__codec);
      if (Succeeded != false) {
        output.WriteRawTag(16);
        output.WriteBool(Succeeded);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += id_.CalculateSize(_repeated_id__codec);
      if (Succeeded != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Ids from other are appended, so duplicates are kept rather than removed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DeleteEmailMsg other) {
      if (other == null) {
        return;
      }
      id_.Add(other.id_);
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as one unpacked varint and tag 10 is the packed form. Both append to
          // Id, so input from either kind of sender is read.
          case 8:
          case 10: {
            id_.AddEntriesFrom(input, _repeated_id__codec);
            break;
          }
          case 16: {
            Succeeded = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpEmailMaxIdChanged, carrying a single uint Id.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpEmailMaxIdChanged)]
  public sealed class EmailMaxIdChangedMsg : pb::IMessage<EmailMaxIdChangedMsg> {
    private static readonly pb::MessageParser<EmailMaxIdChangedMsg> _parser = new pb::MessageParser<EmailMaxIdChangedMsg>(() => new EmailMaxIdChangedMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EmailMaxIdChangedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[83]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailMaxIdChangedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailMaxIdChangedMsg(EmailMaxIdChangedMsg other) : this() {
      id_ = other.id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmailMaxIdChangedMsg Clone() {
      return new EmailMaxIdChangedMsg(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EmailMaxIdChangedMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EmailMaxIdChangedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint. Id = 0 gives an empty payload.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EmailMaxIdChangedMsg other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpNewEmail. Its one nested Email field has the same layout as
  /// GenerateEmailMsg.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpNewEmail)]
  public sealed class NewEmailMsg : pb::IMessage<NewEmailMsg> {
    private static readonly pb::MessageParser<NewEmailMsg> _parser = new pb::MessageParser<NewEmailMsg>(() => new NewEmailMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NewEmailMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[84]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NewEmailMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NewEmailMsg(NewEmailMsg other) : this() {
      // Email is deep-copied when present.
      Email = other.email_ != null ? other.Email.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NewEmailMsg Clone() {
      return new NewEmailMsg(this);
    }

    /// <summary>Field number for the "email" field.</summary>
    public const int EmailFieldNumber = 1;
    private global::SelveNo.Email email_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.Email Email {
      get { return email_; }
      set {
        email_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as NewEmailMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NewEmailMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Email, other.Email)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (email_ != null) hash ^= Email.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is field 1 as length-delimited, written only when Email is non-null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (email_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Email);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (email_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Email);
      }
      return size;
    }

    /// <summary>
    /// Email merges recursively rather than being replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NewEmailMsg other) {
      if (other == null) {
        return;
      }
      if (other.email_ != null) {
        if (email_ == null) {
          email_ = new global::SelveNo.Email();
        }
        Email.MergeFrom(other.Email);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (email_ == null) {
              email_ = new global::SelveNo.Email();
            }
            input.ReadMessage(email_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpAutokick, with no fields. It always serializes to zero bytes,
  /// and any two instances are Equal.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpAutokick)]
  public sealed class AutoKickMsg : pb::IMessage<AutoKickMsg> {
    private static readonly pb::MessageParser<AutoKickMsg> _parser = new pb::MessageParser<AutoKickMsg>(() => new AutoKickMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AutoKickMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[85]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoKickMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoKickMsg(AutoKickMsg other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoKickMsg Clone() {
      return new AutoKickMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AutoKickMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AutoKickMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AutoKickMsg other) {
      if (other == null) {
        return;
      }
    }

    /// <summary>
    /// Every incoming field is skipped and discarded.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpActivityStore. Its only field, gift_bags, is number 3; numbers 1
  /// and 2 are not used here, and input with those numbers is skipped.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpActivityStore)]
  public sealed class ActivityStoreMsg : pb::IMessage<ActivityStoreMsg> {
    private static readonly pb::MessageParser<ActivityStoreMsg> _parser = new pb::MessageParser<ActivityStoreMsg>(() => new ActivityStoreMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActivityStoreMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[97]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActivityStoreMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActivityStoreMsg(ActivityStoreMsg other) : this() {
      // The copy gets its own GiftBags list.
      giftBags_ = other.giftBags_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActivityStoreMsg Clone() {
      return new ActivityStoreMsg(this);
    }

    /// <summary>Field number for the "gift_bags" field.</summary>
    public const int GiftBagsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 as length-delimited (3 × 8 + 2), one record per GiftBag.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.GiftBag> _repeated_giftBags__codec
        = pb::FieldCodec.ForMessage(26, global::SelveNo.GiftBag.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.GiftBag> giftBags_ = new pbc::RepeatedField<global::SelveNo.GiftBag>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.GiftBag> GiftBags {
      get { return giftBags_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ActivityStoreMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ActivityStoreMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!giftBags_.Equals(other.giftBags_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= giftBags_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      giftBags_.WriteTo(output, _repeated_giftBags__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += giftBags_.CalculateSize(_repeated_giftBags__codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ActivityStoreMsg other) {
      if (other == null) {
        return;
      }
      // GiftBags from other are appended after the existing ones.
      giftBags_.Add(other.giftBags_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 26: {
            giftBags_.AddEntriesFrom(input, _repeated_giftBags__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute, holding eleven fields. GiftChests (field 6) and
  /// GiftEquips (field 7) are repeated messages, and StartTime and EndTime are int64.
  /// </summary>
  public sealed class GiftBag : pb::IMessage<GiftBag> {
    private static readonly pb::MessageParser<GiftBag> _parser = new pb::MessageParser<GiftBag>(() => new GiftBag());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GiftBag> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[98]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftBag() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftBag(GiftBag other) : this() {
      id_ = other.id_;
      price_ = other.price_;
      discountRate_ = other.discountRate_;
      coinCount_ = other.coinCount_;
      diamondCount_ = other.diamondCount_;
      // Both repeated fields are cloned, and the rest are value types.
      giftChests_ = other.giftChests_.Clone();
      giftEquips_ = other.giftEquips_.Clone();
      startTime_ = other.startTime_;
      endTime_ = other.endTime_;
      maxCount_ = other.maxCount_;
      shopedCount_ = other.shopedCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftBag Clone() {
      return new GiftBag(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 2;
    private int price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "discount_rate" field.</summary>
    public const int DiscountRateFieldNumber = 3;
    private int discountRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiscountRate {
      get { return discountRate_; }
      set {
        discountRate_ = value;
      }
    }

    /// <summary>Field number for the "coin_count" field.</summary>
    public const int CoinCountFieldNumber = 4;
    private int coinCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoinCount {
      get { return coinCount_; }
      set {
        coinCount_ = value;
      }
    }

    /// <summary>Field number for the "diamond_count" field.</summary>
    public const int DiamondCountFieldNumber = 5;
    private int diamondCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiamondCount {
      get { return diamondCount_; }
      set {
        diamondCount_ = value;
      }
    }

    /// <summary>Field number for the "gift_chests" field.</summary>
    public const int GiftChestsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 as length-delimited. Tag 58 below is field 7.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.GiftChest> _repeated_giftChests__codec
        = pb::FieldCodec.ForMessage(50, global::SelveNo.GiftChest.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.GiftChest> giftChests_ = new pbc::RepeatedField<global::SelveNo.GiftChest>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.GiftChest> GiftChests {
      get { return giftChests_; }
    }

    /// <summary>Field number for the "gift_equips" field.</summary>
    public const int GiftEquipsFieldNumber = 7;
    private static readonly pb::FieldCodec<global::SelveNo.GiftEquip> _repeated_giftEquips__codec
        = pb::FieldCodec.ForMessage(58, global::SelveNo.GiftEquip.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.GiftEquip> giftEquips_ = new pbc::RepeatedField<global::SelveNo.GiftEquip>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.GiftEquip> GiftEquips {
      get { return giftEquips_; }
    }

    /// <summary>Field number for the "start_time" field.</summary>
    public const int StartTimeFieldNumber = 8;
    private long startTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 9;
    private long endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>Field number for the "max_count" field.</summary>
    public const int MaxCountFieldNumber = 10;
    private int maxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxCount {
      get { return maxCount_; }
      set {
        maxCount_ = value;
      }
    }

    /// <summary>Field number for the "shoped_count" field.</summary>
    public const int ShopedCountFieldNumber = 11;
    private int shopedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ShopedCount {
      get { return shopedCount_; }
      set {
        shopedCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GiftBag);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GiftBag other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Price != other.Price) return false;
      if (DiscountRate != other.DiscountRate) return false;
      if (CoinCount != other.CoinCount) return false;
      if (DiamondCount != other.DiamondCount) return false;
      if(!giftChests_.Equals(other.giftChests_)) return false;
      if(!giftEquips_.Equals(other.giftEquips_)) return false;
      if (StartTime != other.StartTime) return false;
      if (EndTime != other.EndTime) return false;
      if (MaxCount != other.MaxCount) return false;
      if (ShopedCount != other.ShopedCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Price != 0) hash ^= Price.GetHashCode();
      if (DiscountRate != 0) hash ^= DiscountRate.GetHashCode();
      if (CoinCount != 0) hash ^= CoinCount.GetHashCode();
      if (DiamondCount != 0) hash ^= DiamondCount.GetHashCode();
      hash ^= giftChests_.GetHashCode();
      hash ^= giftEquips_.GetHashCode();
      if (StartTime != 0L) hash ^= StartTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (MaxCount != 0) hash ^= MaxCount.GetHashCode();
      if (ShopedCount != 0) hash ^= ShopedCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Price != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Price);
      }
      if (DiscountRate != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(DiscountRate);
      }
      if (CoinCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CoinCount);
      }
      if (DiamondCount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(DiamondCount);
      }
      // The two lists are written between fields 5 and 8 to keep ascending field number order.
      giftChests_.WriteTo(output, _repeated_giftChests__codec);
      giftEquips_.WriteTo(output, _repeated_giftEquips__codec);
      if (StartTime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(StartTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(EndTime);
      }
      if (MaxCount != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(MaxCount);
      }
      if (ShopedCount != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(ShopedCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Price != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if (DiscountRate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiscountRate);
      }
      if (CoinCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoinCount);
      }
      if (DiamondCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondCount);
      }
      // List sizes include a tag and a length prefix for every element.
      size += giftChests_.CalculateSize(_repeated_giftChests__codec);
      size += giftEquips_.CalculateSize(_repeated_giftEquips__codec);
      if (StartTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (MaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxCount);
      }
      if (ShopedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopedCount);
      }
      return size;
    }

    /// <summary>
    /// GiftChests and GiftEquips are appended. Non-zero scalars overwrite.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GiftBag other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Price != 0) {
        Price = other.Price;
      }
      if (other.DiscountRate != 0) {
        DiscountRate = other.DiscountRate;
      }
      if (other.CoinCount != 0) {
        CoinCount = other.CoinCount;
      }
      if (other.DiamondCount != 0) {
        DiamondCount = other.DiamondCount;
      }
      giftChests_.Add(other.giftChests_);
      giftEquips_.Add(other.giftEquips_);
      if (other.StartTime != 0L) {
        StartTime = other.StartTime;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      if (other.MaxCount != 0) {
        MaxCount = other.MaxCount;
      }
      if (other.ShopedCount != 0) {
        ShopedCount = other.ShopedCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Price = input.ReadInt32();
            break;
          }
          case 24: {
            DiscountRate = input.ReadInt32();
            break;
          }
          case 32: {
            CoinCount = input.ReadInt32();
            break;
          }
          case 40: {
            DiamondCount = input.ReadInt32();
            break;
          }
          case 50: {
            giftChests_.AddEntriesFrom(input, _repeated_giftChests__codec);
            break;
          }
          case 58: {
            giftEquips_.AddEntriesFrom(input, _repeated_giftEquips__codec);
            break;
          }
          case 64: {
            StartTime = input.ReadInt64();
            break;
          }
          case 72: {
            EndTime = input.ReadInt64();
            break;
          }
          case 80: {
            MaxCount = input.ReadInt32();
            break;
          }
          case 88: {
            ShopedCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute. It has a uint Id, int32 Lv and Count, and a float Buff as
  /// field 4.
  /// </summary>
  public sealed class GiftChest : pb::IMessage<GiftChest> {
    private static readonly pb::MessageParser<GiftChest> _parser = new pb::MessageParser<GiftChest>(() => new GiftChest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GiftChest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[99]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftChest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftChest(GiftChest other) : this() {
      id_ = other.id_;
      lv_ = other.lv_;
      count_ = other.count_;
      buff_ = other.buff_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftChest Clone() {
      return new GiftChest(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "lv" field.</summary>
    public const int LvFieldNumber = 2;
    private int lv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lv {
      get { return lv_; }
      set {
        lv_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 3;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "buff" field.</summary>
    public const int BuffFieldNumber = 4;
    private float buff_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Buff {
      get { return buff_; }
      set {
        buff_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GiftChest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GiftChest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Lv != other.Lv) return false;
      if (Count != other.Count) return false;
      // Buff compares with !=, so NaN is never equal, even in a clone.
      if (Buff != other.Buff) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Lv != 0) hash ^= Lv.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (Buff != 0F) hash ^= Buff.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 37 is Buff with the fixed 32-bit wire type (4 × 8 + 5), 4 value bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Lv != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Lv);
      }
      if (Count != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Count);
      }
      // Neither -0F nor 0F is written, and -0F reads back as 0F.
      if (Buff != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(Buff);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Lv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (Buff != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GiftChest other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Lv != 0) {
        Lv = other.Lv;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.Buff != 0F) {
        Buff = other.Buff;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Lv = input.ReadInt32();
            break;
          }
          case 24: {
            Count = input.ReadInt32();
            break;
          }
          case 37: {
            Buff = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute, holding a uint Id and an int32 Count.
  /// </summary>
  public sealed class GiftEquip : pb::IMessage<GiftEquip> {
    private static readonly pb::MessageParser<GiftEquip> _parser = new pb::MessageParser<GiftEquip>(() => new GiftEquip());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GiftEquip> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[100]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftEquip() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftEquip(GiftEquip other) : this() {
      id_ = other.id_;
      count_ = other.count_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GiftEquip Clone() {
      return new GiftEquip(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GiftEquip);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GiftEquip other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Count != other.Count) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8 and 16 are varints. A negative Count costs 10 value bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GiftEquip other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpItemStore, carrying a repeated ISItemData list as field 1.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpItemStore)]
  public sealed class ItemStoreMsg : pb::IMessage<ItemStoreMsg> {
    private static readonly pb::MessageParser<ItemStoreMsg> _parser = new pb::MessageParser<ItemStoreMsg>(() => new ItemStoreMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ItemStoreMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[105]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ItemStoreMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ItemStoreMsg(ItemStoreMsg other) : this() {
      itemsData_ = other.itemsData_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ItemStoreMsg Clone() {
      return new ItemStoreMsg(this);
    }

    /// <summary>Field number for the "itemsData" field.</summary>
    public const int ItemsDataFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 as length-delimited, one record per item.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.ISItemData> _repeated_itemsData__codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.ISItemData.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.ISItemData> itemsData_ = new pbc::RepeatedField<global::SelveNo.ISItemData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.ISItemData> ItemsData {
      get { return itemsData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ItemStoreMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ItemStoreMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!itemsData_.Equals(other.itemsData_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= itemsData_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      itemsData_.WriteTo(output, _repeated_itemsData__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += itemsData_.CalculateSize(_repeated_itemsData__codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ItemStoreMsg other) {
      if (other == null) {
        return;
      }
      // Items from other are appended, not matched by ItemId.
      itemsData_.Add(other.itemsData_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            itemsData_.AddEntriesFrom(input, _repeated_itemsData__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute. It has a uint ItemId, an int32 Price, and a float
  /// DiscountRate as field 3.
  /// </summary>
  public sealed class ISItemData : pb::IMessage<ISItemData> {
    private static readonly pb::MessageParser<ISItemData> _parser = new pb::MessageParser<ISItemData>(() => new ISItemData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ISItemData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[106]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISItemData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISItemData(ISItemData other) : this() {
      itemId_ = other.itemId_;
      price_ = other.price_;
      discountRate_ = other.discountRate_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISItemData Clone() {
      return new ISItemData(this);
    }

    /// <summary>Field number for the "item_id" field.</summary>
    public const int ItemIdFieldNumber = 1;
    private uint itemId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 2;
    private int price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "discount_rate" field.</summary>
    public const int DiscountRateFieldNumber = 3;
    private float discountRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DiscountRate {
      get { return discountRate_; }
      set {
        discountRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ISItemData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ISItemData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ItemId != other.ItemId) return false;
      if (Price != other.Price) return false;
      if (DiscountRate != other.DiscountRate) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ItemId != 0) hash ^= ItemId.GetHashCode();
      if (Price != 0) hash ^= Price.GetHashCode();
      if (DiscountRate != 0F) hash ^= DiscountRate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ItemId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ItemId);
      }
      if (Price != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Price);
      }
      // Tag 29 is field 3 with the fixed 32-bit wire type (3 × 8 + 5).
      if (DiscountRate != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(DiscountRate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ItemId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ItemId);
      }
      if (Price != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      // The float always costs 1 + 4 bytes when written.
      if (DiscountRate != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ISItemData other) {
      if (other == null) {
        return;
      }
      if (other.ItemId != 0) {
        ItemId = other.ItemId;
      }
      if (other.Price != 0) {
        Price = other.Price;
      }
      if (other.DiscountRate != 0F) {
        DiscountRate = other.DiscountRate;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ItemId = input.ReadUInt32();
            break;
          }
          case 16: {
            Price = input.ReadInt32();
            break;
          }
          // A varint-encoded field 3 would arrive as tag 24 and be skipped.
          case 29: {
            DiscountRate = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpShopIsItem, with a uint ItemId, an int32 Count and a bool
  /// Succeeded.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpShopIsItem)]
  public sealed class ISShopItemMsg : pb::IMessage<ISShopItemMsg> {
    private static readonly pb::MessageParser<ISShopItemMsg> _parser = new pb::MessageParser<ISShopItemMsg>(() => new ISShopItemMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ISShopItemMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[107]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISShopItemMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISShopItemMsg(ISShopItemMsg other) : this() {
      itemId_ = other.itemId_;
      count_ = other.count_;
      succeeded_ = other.succeeded_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISShopItemMsg Clone() {
      return new ISShopItemMsg(this);
    }

    /// <summary>Field number for the "item_id" field.</summary>
    public const int ItemIdFieldNumber = 1;
    private uint itemId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 3;
    private bool succeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ISShopItemMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ISShopItemMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ItemId != other.ItemId) return false;
      if (Count != other.Count) return false;
      if (Succeeded != other.Succeeded) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ItemId != 0) hash ^= ItemId.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8, 16 and 24 are varints. A negative Count takes 10 value bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ItemId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ItemId);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ItemId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ItemId);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Succeeded can only be raised to true by a merge.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ISShopItemMsg other) {
      if (other == null) {
        return;
      }
      if (other.ItemId != 0) {
        ItemId = other.ItemId;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ItemId = input.ReadUInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
          case 24: {
            Succeeded = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message tied to OPCODE_GAME.OpCoinStore, carrying a repeated CoSCoinPackData list as field 1.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpCoinStore)]
  public sealed class CoinStoreMsg : pb::IMessage<CoinStoreMsg> {
    private static readonly pb::MessageParser<CoinStoreMsg> _parser = new pb::MessageParser<CoinStoreMsg>(() => new CoinStoreMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CoinStoreMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[108]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoinStoreMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoinStoreMsg(CoinStoreMsg other) : this() {
      coinPacksData_ = other.coinPacksData_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoinStoreMsg Clone() {
      return new CoinStoreMsg(this);
    }

    /// <summary>Field number for the "coinPacksData" field.</summary>
    public const int CoinPacksDataFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 as length-delimited, one record per pack.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.CoSCoinPackData> _repeated_coinPacksData__codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.CoSCoinPackData.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.CoSCoinPackData> coinPacksData_ = new pbc::RepeatedField<global::SelveNo.CoSCoinPackData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.CoSCoinPackData> CoinPacksData {
      get { return coinPacksData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CoinStoreMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoinStoreMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!coinPacksData_.Equals(other.coinPacksData_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= coinPacksData_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      coinPacksData_.WriteTo(output, _repeated_coinPacksData__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += coinPacksData_.CalculateSize(_repeated_coinPacksData__codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoinStoreMsg other) {
      if (other == null) {
        return;
      }
      // Packs from other are appended after the existing ones.
      coinPacksData_.Add(other.coinPacksData_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            coinPacksData_.AddEntriesFrom(input, _repeated_coinPacksData__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with no MessageId attribute. It has a uint CoinPackId, int32 CoinCount and Price, and
  /// a float DiscountRate as field 4.
  /// </summary>
  public sealed class CoSCoinPackData : pb::IMessage<CoSCoinPackData> {
    private static readonly pb::MessageParser<CoSCoinPackData> _parser = new pb::MessageParser<CoSCoinPackData>(() => new CoSCoinPackData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CoSCoinPackData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[109]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoSCoinPackData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoSCoinPackData(CoSCoinPackData other) : this() {
      coinPackId_ = other.coinPackId_;
      coinCount_ = other.coinCount_;
      price_ = other.price_;
      discountRate_ = other.discountRate_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoSCoinPackData Clone() {
      return new CoSCoinPackData(this);
    }

    /// <summary>Field number for the "coin_pack_id" field.</summary>
    public const int CoinPackIdFieldNumber = 1;
    private uint coinPackId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CoinPackId {
      get { return coinPackId_; }
      set {
        coinPackId_ = value;
      }
    }

    /// <summary>Field number for the "coin_count" field.</summary>
    public const int CoinCountFieldNumber = 2;
    private int coinCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoinCount {
      get { return coinCount_; }
      set {
        coinCount_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 3;
    private int price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "discount_rate" field.</summary>
    public const int DiscountRateFieldNumber = 4;
    private float discountRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DiscountRate {
      get { return discountRate_; }
      set {
        discountRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CoSCoinPackData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoSCoinPackData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CoinPackId != other.CoinPackId) return false;
      if (CoinCount != other.CoinCount) return false;
      if (Price != other.Price) return false;
      // NaN rates never compare equal, and -0F equals 0F.
      if (DiscountRate != other.DiscountRate) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (CoinPackId != 0) hash ^= CoinPackId.GetHashCode();
      if (CoinCount != 0) hash ^= CoinCount.GetHashCode();
      if (Price != 0) hash ^= Price.GetHashCode();
      if (DiscountRate != 0F) hash ^= DiscountRate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CoinPackId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(CoinPackId);
      }
      if (CoinCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CoinCount);
      }
      if (Price != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Price);
      }
      // Tag 37 is field 4 as fixed 32 bits. A zero or negative-zero rate is not written.
      if (DiscountRate != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(DiscountRate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CoinPackId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CoinPackId);
      }
      if (CoinCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoinCount);
      }
      if (Price != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      // 1 tag byte plus 4 fixed bytes.
      if (DiscountRate != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoSCoinPackData other) {
      if (other == null) {
        return;
      }
      if (other.CoinPackId != 0) {
        CoinPackId = other.CoinPackId;
      }
      if (other.CoinCount != 0) {
        CoinCount = other.CoinCount;
      }
      if (other.Price != 0) {
        Price = other.Price;
      }
      if (other.DiscountRate != 0F) {
        DiscountRate = other.DiscountRate;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            CoinPackId = input.ReadUInt32();
            break;
          }
          case 16: {
            CoinCount = input.ReadInt32();
            break;
          }
          case 24: {
            Price = input.ReadInt32();
            break;
          }
          case 37: {
            DiscountRate = input.ReadFloat();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
