/// <summary>
/// Converts unlock-condition data to and from the protobuf wire format through protobuf-net's
/// ProtoWriter and ProtoReader, with one Write and one Read overload per type. GetKeyImpl maps a
/// type to its position in knownTypes, and Serialize and Deserialize switch on that position to
/// reach the matching overload. Data nests as LevelUnlockConditionData, then outer dictionary
/// entries, then inner entries, then RequireInfo, then RequireLevel, RequireItem and
/// RequireCharacter. Each child is bracketed by StartSubItem and EndSubItem, and dictionaries
/// travel as repeated entry messages with the key in field 1 and the value in field 2. Readers
/// either fill a passed-in instance or create one lazily, and they skip unknown field numbers.
/// </summary>
public sealed class LevelSerializerEditor : ProtoBuf.Meta.TypeModel {

    public LevelSerializerEditor() {}

    /// <summary>
    /// The position of each type here is its key, from 0 to 6, and the case labels in Serialize and
    /// Deserialize rely on that. Reordering or inserting a type means renumbering both switches to
    /// match.
    /// </summary>
    private static readonly global::System.Type[] knownTypes = new global::System.Type[] {typeof(RequireInfo), typeof(RequireLevel), typeof(RequireCharacter), typeof(LevelUnlockConditionData), typeof(RequireItem), typeof(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, RequireInfo>>), typeof(global::System.Collections.Generic.KeyValuePair<int, RequireInfo>)};

    /// <summary>
    /// Only the exact RequireInfo type is accepted, and a subclass makes ThrowUnexpectedSubtype
    /// throw. A null list writes nothing. Each list element becomes its own field 1 or field 2
    /// record, so a list of three levels produces three separate field-1 headers rather than one
    /// packed block.
    /// </summary>
    private static void Write(RequireInfo obj, ProtoBuf.ProtoWriter writer){
        global::System.Type type = obj.GetType();
        if(type != typeof(RequireInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RequireInfo), type);
        if(obj.levelList != null) {
        foreach(RequireLevel val in obj.levelList) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }}
        if(obj.itemList != null) {
        foreach(RequireItem val in obj.itemList) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }}
        // The character becomes field 3, written only when it is non-null, so a reader that never
        // sees field 3 leaves character as it was.
        if(obj.character != null) {
            RequireCharacter val;
            val = obj.character;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
        // False counts as the default and is omitted, so only true produces field 4. A reader that
        // never sees field 4 keeps whatever value the instance already holds.
        bool val0 = obj.levelORlevel;
        if(val0 == false) {/* optional w/default */} else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val0, writer);
        }
    }
    /// <summary>
    /// Reads into obj when it is given, which merges the stream into an existing instance, or
    /// creates a RequireInfo on the first field when obj is null. The loop ends when
    /// ReadFieldHeader returns 0 at the end of the current message or sub-item. NoteObject
    /// registers each new instance with the reader before its fields are filled.
    /// </summary>
    private static RequireInfo Read(RequireInfo obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            case 1: {
                if(obj == null) {
                    RequireInfo newObj; newObj = new RequireInfo();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // prop0 remembers the list the object already had, so existing elements stay and
                // new ones are appended after them.
                global::System.Collections.Generic.List<RequireLevel> prop, prop0;
                prop = prop0 = obj.levelList;
                if(prop == null) prop = new global::System.Collections.Generic.List<RequireLevel>();
                int fieldNum = reader.FieldNumber;
                // The do/while consumes a run of consecutive records that share this field number.
                // TryReadFieldHeader advances only when the next header matches, and any other
                // header goes back to the outer switch. A later, non-adjacent field-1 record
                // re-enters this case and appends to the same list, because levelList is already
                // set by then.
                do {
                    ProtoBuf.SubItemToken subTok;
                    subTok = ProtoBuf.ProtoReader.StartSubItem(reader);
                    RequireLevel lv; lv = Read((RequireLevel)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subTok, reader);
                    prop.Add(lv);
                } while(reader.TryReadFieldHeader(fieldNum));
                // Assigns back only when a new list was created. If levelList was null, prop is
                // new and different from prop0, so it gets stored. If a list existed, the two are
                // equal, prop0 becomes null, and nothing is assigned because the elements were
                // added in place.
                prop0 = prop == prop0 ? null : prop;
                if(prop0 != null) obj.levelList = prop0;
                break;
            }
            case 2: {
                if(obj == null) {
                    RequireInfo newObj; newObj = new RequireInfo();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                global::System.Collections.Generic.List<RequireItem> prop, prop0;
                prop = prop0 = obj.itemList;
                if(prop == null) prop = new global::System.Collections.Generic.List<RequireItem>();
                int fieldNum = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken subTok;
                    subTok = ProtoBuf.ProtoReader.StartSubItem(reader);
                    RequireItem lv; lv = Read((RequireItem)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subTok, reader);
                    prop.Add(lv);
                } while(reader.TryReadFieldHeader(fieldNum));
                // Same rule as for levelList: itemList is replaced only when it started out null.
                prop0 = prop == prop0 ? null : prop;
                if(prop0 != null) obj.itemList = prop0;
                break;
            }
            case 3: {
                if(obj == null) {
                    RequireInfo newObj; newObj = new RequireInfo();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // An existing character is passed into Read so its fields merge with the incoming
                // ones. Read never returns null, so after this case character always holds an
                // instance.
                RequireCharacter prop, prop0;
                prop0 = obj.character;
                ProtoBuf.SubItemToken subTok;
                subTok = ProtoBuf.ProtoReader.StartSubItem(reader);
                prop = Read(prop0, reader);
                ProtoBuf.ProtoReader.EndSubItem(subTok, reader);
                if(prop != null) obj.character = prop;
                break;
            }
            case 4: {
                if(obj == null) {
                    RequireInfo newObj; newObj = new RequireInfo();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.levelORlevel = reader.ReadBoolean();
                break;
            }
            default: {
                if(obj == null) {
                    RequireInfo newObj; newObj = new RequireInfo();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                // Unrecognised field numbers are consumed and dropped, so data carrying extra
                // fields still reads, but those fields are lost if the object is written again.
                reader.SkipField();
                break;
            }
        }
        // An empty message never enters the switch, and this guarantees the caller still gets a
        // new, registered instance instead of null.
        if(obj == null) {
            RequireInfo newObj; newObj = new RequireInfo();
            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Both ints are omitted when zero. For example, level 3 with score 0 writes only field 1 with
    /// value 3. The reader then leaves score untouched, which on a new instance is whatever
    /// RequireLevel starts with.
    /// </summary>
    private static void Write(RequireLevel obj, ProtoBuf.ProtoWriter writer){
        global::System.Type type = obj.GetType();
        if(type != typeof(RequireLevel)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RequireLevel), type);
        int val = obj.level;
        if(val == default(int)) {/* optional w/default */} else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        int val0 = obj.score;
        if(val0 == default(int)) {/* optional w/default */} else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
    }
    /// <summary>
    /// Same lazy-create and merge pattern as the RequireInfo reader, with level in field 1 and
    /// score in field 2. Later duplicates of a field overwrite earlier ones.
    /// </summary>
    private static RequireLevel Read(RequireLevel obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            case 1: {
                if(obj == null) {
                    RequireLevel newObj; newObj = new RequireLevel();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.level = reader.ReadInt32();
                break;
            }
            case 2: {
                if(obj == null) {
                    RequireLevel newObj; newObj = new RequireLevel();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.score = reader.ReadInt32();
                break;
            }
            default: {
                if(obj == null) {
                    RequireLevel newObj; newObj = new RequireLevel();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                reader.SkipField();
                break;
            }
        }
        if(obj == null) {
            RequireLevel newObj; newObj = new RequireLevel();
            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Class, species and level go to fields 1, 2 and 3 as varints, each skipped when zero, so a
    /// character with all three at zero becomes an empty sub-message.
    /// </summary>
    private static void Write(RequireCharacter obj, ProtoBuf.ProtoWriter writer){
        global::System.Type type = obj.GetType();
        if(type != typeof(RequireCharacter)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RequireCharacter), type);
        int val = obj.Class;
        if(val == default(int)) {/* optional w/default */} else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        int val0 = obj.species;
        if(val0 == default(int)) {/* optional w/default */} else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
        int val1 = obj.level;
        if(val1 == default(int)) {/* optional w/default */} else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
    }
    /// <summary>
    /// Reads fields 1 to 3 into Class, species and level. The last occurrence of a repeated field
    /// wins, and unknown fields are skipped.
    /// </summary>
    private static RequireCharacter Read(RequireCharacter obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            case 1: {
                if(obj == null) {
                    RequireCharacter newObj; newObj = new RequireCharacter();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.Class = reader.ReadInt32();
                break;
            }
            case 2: {
                if(obj == null) {
                    RequireCharacter newObj; newObj = new RequireCharacter();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.species = reader.ReadInt32();
                break;
            }
            case 3: {
                if(obj == null) {
                    RequireCharacter newObj; newObj = new RequireCharacter();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.level = reader.ReadInt32();
                break;
            }
            default: {
                if(obj == null) {
                    RequireCharacter newObj; newObj = new RequireCharacter();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                reader.SkipField();
                break;
            }
        }
        if(obj == null) {
            RequireCharacter newObj; newObj = new RequireCharacter();
            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Each entry of the outer dictionary becomes one field-1 sub-message handled by the
    /// outer-entry writer. The entry is a struct with no reference identity to record, so
    /// StartSubItem gets null instead of the value.
    /// </summary>
    private static void Write(LevelUnlockConditionData obj, ProtoBuf.ProtoWriter writer){
        global::System.Type type = obj.GetType();
        if(type != typeof(LevelUnlockConditionData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LevelUnlockConditionData), type);
        if(obj.requireLevelList != null) {
        foreach(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, RequireInfo>> val in obj.requireLevelList) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
            Write(val, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }}
    }
    /// <summary>
    /// Entries read here are added into the existing requireLevelList when there is one, so reading
    /// into a populated object merges the two dictionaries.
    /// </summary>
    private static LevelUnlockConditionData Read(LevelUnlockConditionData obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            case 1: {
                if(obj == null) {
                    LevelUnlockConditionData newObj; newObj = new LevelUnlockConditionData();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, RequireInfo>> prop, prop0;
                prop = prop0 = obj.requireLevelList;
                if(prop == null) prop = new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<int, RequireInfo>>();
                int fieldNum = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken subTok;
                    subTok = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, RequireInfo>> lv;
                    lv = default(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, RequireInfo>>);
                    lv = Read(lv, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subTok, reader);
                    // Dictionary.Add throws ArgumentException when the key is already present.
                    // That covers keys repeated in the stream and keys already in the dictionary
                    // being merged into. The value may be null when the entry had no field 2.
                    prop.Add(lv.Key, lv.Value);
                } while(reader.TryReadFieldHeader(fieldNum));
                // The dictionary is assigned back only when it was created here, the same rule as
                // the list fields.
                prop0 = prop == prop0 ? null : prop;
                if(prop0 != null) obj.requireLevelList = prop0;
                break;
            }
            default: {
                if(obj == null) {
                    LevelUnlockConditionData newObj; newObj = new LevelUnlockConditionData();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                reader.SkipField();
                break;
            }
        }
        if(obj == null) {
            LevelUnlockConditionData newObj; newObj = new LevelUnlockConditionData();
            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// code and number go to fields 1 and 2, each omitted when zero.
    /// </summary>
    private static void Write(RequireItem obj, ProtoBuf.ProtoWriter writer){
        global::System.Type type = obj.GetType();
        if(type != typeof(RequireItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RequireItem), type);
        int val = obj.code;
        if(val == default(int)) {/* optional w/default */} else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        int val0 = obj.number;
        if(val0 == default(int)) {/* optional w/default */} else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
    }
    /// <summary>
    /// Mirrors the writer: field 1 fills code and field 2 fills number, with the usual lazy
    /// creation and skipping of unknown fields.
    /// </summary>
    private static RequireItem Read(RequireItem obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            case 1: {
                if(obj == null) {
                    RequireItem newObj; newObj = new RequireItem();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.code = reader.ReadInt32();
                break;
            }
            case 2: {
                if(obj == null) {
                    RequireItem newObj; newObj = new RequireItem();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                obj.number = reader.ReadInt32();
                break;
            }
            default: {
                if(obj == null) {
                    RequireItem newObj; newObj = new RequireItem();
                    ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                    obj = newObj;
                }
                reader.SkipField();
                break;
            }
        }
        if(obj == null) {
            RequireItem newObj; newObj = new RequireItem();
            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Unlike the class fields, the key is written even when it is 0, so every entry carries field
    /// 1. Each pair of the inner dictionary becomes a field-2 sub-message. A null or empty inner
    /// dictionary writes only the key.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int,global::System.Collections.Generic.Dictionary<int, RequireInfo>> obj, ProtoBuf.ProtoWriter writer){

        int val = obj.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        global::System.Collections.Generic.Dictionary<int, RequireInfo> prop;
        prop = obj.Value;
        if(prop != null) {
        foreach(global::System.Collections.Generic.KeyValuePair<int, RequireInfo> val0 in prop) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
            Write(val0, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }}
    }
    /// <summary>
    /// Starts from the key and value of the pair passed in, which is the default (0, null) when
    /// called with no existing entry. Field 1 replaces the key, and field-2 entries are added into
    /// the starting dictionary or into a new one.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int,global::System.Collections.Generic.Dictionary<int, RequireInfo>> Read(global::System.Collections.Generic.KeyValuePair<int,global::System.Collections.Generic.Dictionary<int, RequireInfo>> obj, ProtoBuf.ProtoReader reader) {
        int key;
        global::System.Collections.Generic.Dictionary<int, RequireInfo> val, origVal;
        key = obj.Key;
        val = origVal = obj.Value;
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num){
            case 1: {
                key = reader.ReadInt32();
                break;
            }
            case 2: {
                // Resets origVal to the dictionary as it stands, so the comparison below sees only
                // a dictionary created in this pass.
                origVal = val;
                if(val == null) val = new global::System.Collections.Generic.Dictionary<int, RequireInfo>();
                int fieldNum = reader.FieldNumber;
                do {
                    global::System.Collections.Generic.KeyValuePair<int, RequireInfo> kvItem;
                    kvItem = default(global::System.Collections.Generic.KeyValuePair<int, RequireInfo>);
                    ProtoBuf.SubItemToken subTok = ProtoBuf.ProtoReader.StartSubItem(reader);
                    kvItem = Read(kvItem, reader);
                    ProtoBuf.ProtoReader.EndSubItem(subTok, reader);
                    // The inner dictionary also uses Add, so a repeated inner key throws
                    // ArgumentException.
                    val.Add(kvItem.Key, kvItem.Value);
                } while(reader.TryReadFieldHeader(fieldNum));
                if(val != origVal) obj = new global::System.Collections.Generic.KeyValuePair<int,global::System.Collections.Generic.Dictionary<int, RequireInfo>>(key, val);
                break;
            }
            default: {
                reader.SkipField();
                break;
            }
        }
        // KeyValuePair is immutable, so the result is always rebuilt from the final key and val.
        // This picks up a key read after the field-2 entries as well.
        obj = new global::System.Collections.Generic.KeyValuePair<int,global::System.Collections.Generic.Dictionary<int, RequireInfo>>(key, val);
        return obj;
    }
    /// <summary>
    /// The key is always written as field 1. A non-null RequireInfo follows as a field-2
    /// sub-message, and a null value is omitted.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int,RequireInfo> obj, ProtoBuf.ProtoWriter writer){

        int val = obj.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        RequireInfo prop;
        prop = obj.Value;
        if(prop != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(prop, writer);
            Write(prop, writer);
            ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
        }
    }
    /// <summary>
    /// A field-2 message is merged into the existing RequireInfo value when there is one. With no
    /// field 2 and a default start, the value stays null, so a record holding only key 7 yields the
    /// pair (7, null).
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int,RequireInfo> Read(global::System.Collections.Generic.KeyValuePair<int,RequireInfo> obj, ProtoBuf.ProtoReader reader) {
        int key;
        RequireInfo val;
        key = obj.Key;
        val = obj.Value;
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num){
            case 1: {
                key = reader.ReadInt32();
                break;
            }
            case 2: {
                RequireInfo prop;
                prop = val;
                ProtoBuf.SubItemToken subTok = ProtoBuf.ProtoReader.StartSubItem(reader);
                prop = Read(prop, reader);
                ProtoBuf.ProtoReader.EndSubItem(subTok, reader);
                // Read on RequireInfo never returns null, so val always takes the result here.
                if(prop != null) val = prop;
                break;
            }
            default: {
                reader.SkipField();
                break;
            }
        }
        obj = new global::System.Collections.Generic.KeyValuePair<int,RequireInfo>(key, val);
        return obj;
    }
    /// <summary>
    /// Returns the type's position in knownTypes, which is the key passed to Serialize and
    /// Deserialize. A type not in the array gives -1.
    /// </summary>
    protected override int GetKeyImpl(global::System.Type type) {
        return global::System.Array.IndexOf(LevelSerializerEditor.knownTypes, type);
    }

    /// <summary>
    /// key comes from GetKeyImpl, and the cast assumes value has the matching type. A key outside 0
    /// to 6 matches no case and writes nothing.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
      switch(key) {
        case 0: Write((RequireInfo) value, dest); break;
        case 1: Write((RequireLevel) value, dest); break;
        case 2: Write((RequireCharacter) value, dest); break;
        case 3: Write((LevelUnlockConditionData) value, dest); break;
        case 4: Write((RequireItem) value, dest); break;
        case 5: Write((global::System.Collections.Generic.KeyValuePair<int,global::System.Collections.Generic.Dictionary<int, RequireInfo>>) value, dest); break;
        case 6: Write((global::System.Collections.Generic.KeyValuePair<int,RequireInfo>) value, dest); break;
}
    }

    /// <summary>
    /// value is either null, meaning a new object is wanted, or an existing instance to merge into.
    /// Casting null to a class is fine, but the key-value pair cases are structs and go through
    /// helpers that handle null. Any other key returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
        switch(key)
{
        case 0: return Read((RequireInfo) value, source);
        case 1: return Read((RequireLevel) value, source);
        case 2: return Read((RequireCharacter) value, source);
        case 3: return Read((LevelUnlockConditionData) value, source);
        case 4: return Read((RequireItem) value, source);
        case 5: return LevelSerializerEditor.ReadLevelEntry(value, source);
        case 6: return LevelSerializerEditor.ReadRequireInfoEntry(value, source);

        default: return null;        }
    }

    /// <summary>
    /// Unboxing null into a struct would throw, so a null value starts from the default pair with
    /// key 0 and a null dictionary.
    /// </summary>
    internal static object ReadLevelEntry(object value, ProtoBuf.ProtoReader source) {
        if(value != null) return Read((global::System.Collections.Generic.KeyValuePair<int,global::System.Collections.Generic.Dictionary<int, RequireInfo>>) value, source);
        return Read(default(global::System.Collections.Generic.KeyValuePair<int,global::System.Collections.Generic.Dictionary<int, RequireInfo>>), source);
    }

    /// <summary>
    /// Same null handling for the inner pair, whose default is key 0 with a null RequireInfo.
    /// </summary>
    internal static object ReadRequireInfoEntry(object value, ProtoBuf.ProtoReader source) {
        if(value != null) return Read((global::System.Collections.Generic.KeyValuePair<int,RequireInfo>) value, source);
        return Read(default(global::System.Collections.Generic.KeyValuePair<int,RequireInfo>), source);
    }

} // end class
