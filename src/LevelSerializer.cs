/*
 * Serializes LevelData with protobuf-net by hand, storing its int-to-int dictionary as repeated
 * field 1, where each entry is a sub-message with the key in field 1 and the value in field 2 as
 * varints. GetKeyImpl maps a type to its index in knownTypes, and Serialize and Deserialize pick
 * the matching Write or Read overload by that index.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed class LevelSerializer : TypeModel {
	public LevelSerializer() {
	}
	/// <summary>
	/// Array positions are the type keys (LevelData 0, pair 1), so reordering breaks the Serialize
	/// and Deserialize switches.
	/// </summary>
	readonly static Type[] knownTypes = new Type[] {
		typeof (LevelData),
		typeof (KeyValuePair<int, int>)
	};

	static void Write(LevelData obj, ProtoWriter dest) {
		Type specificType;
		// Subclasses of LevelData throw here; only the exact type is written.
		if ((specificType = obj.GetType()) != typeof (LevelData)) ThrowUnexpectedSubtype(typeof (LevelData), specificType);
		Dictionary<int, int> __value = obj.list;
		// A null dictionary writes no fields, the same output as an empty one.
		if (__value == null) {
		}
		else {
			foreach (KeyValuePair<int, int> __item in __value) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken tok = ProtoWriter.StartSubItem(null, dest);
				Write(__item, dest);
				ProtoWriter.EndSubItem(tok, dest);
			}
		}
	}

	static LevelData Read(LevelData obj, ProtoReader source) {
		int key;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((key = source.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					if (obj == null) {
						LevelData tmp = new LevelData();
                        ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }
                    Dictionary<int, int> __value = obj.list;
                    Dictionary<int, int> __source = __value;
					if (__value == null) {
						__value = new Dictionary<int, int>();
					}
					// Consecutive field-1 entries are read in one loop; TryReadFieldHeader moves
					// on only when the next header has this same field number.
					int field = source.FieldNumber;
					do {
						KeyValuePair<int, int> __item = default (KeyValuePair<int, int>);
						SubItemToken token = ProtoReader.StartSubItem(source);
						__item = Read(__item, source);
						ProtoReader.EndSubItem(token, source);
						// Add throws on a duplicate key, so a repeated key
						// in the input fails the read.
						__value.Add(__item.Key, __item.Value);
					} while (source.TryReadFieldHeader(field));
					// Only a newly created dictionary is assigned back; for example, a null list
					// becomes a new filled dictionary stored in obj.list.
					__source = __value == __source ? null : __value;
					if (__source != null) obj.list = __source;
					continue;
				default:
					if (obj == null) {
						LevelData tmp = new LevelData();
                        ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }
                    source.SkipField();
					continue;
				}
		}
		// Input with no fields still returns a new, registered LevelData.
		if (obj == null) {
			LevelData tmp = new LevelData();
            ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
	}

	static void Write(KeyValuePair<int, int> obj, ProtoWriter dest) {
		int __value = obj.Key;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__value, dest);
		__value = obj.Value;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(__value, dest);
	}

	static KeyValuePair<int, int> Read(KeyValuePair<int, int> obj, ProtoReader source) {
		int key;
		// Fields missing from the input keep the incoming pair's values, which are 0 when starting
		// from default.
		int __itemkey = obj.Key;
		int __itemvalue = obj.Value;
		while ((key = source.ReadFieldHeader()) > 0) {
			switch (key) {
				case 1:
					__itemkey = source.ReadInt32();
					continue;
				case 2:
					__itemvalue = source.ReadInt32();
					continue;
				default:
					source.SkipField();
					continue;
				}
		}
		obj = new KeyValuePair<int, int>(__itemkey, __itemvalue);
		return obj;
	}

    protected override int GetKeyImpl(Type type) {
        // An unknown type gives -1, which Serialize ignores and Deserialize answers with null.
        return Array.IndexOf(knownTypes, type);
	}

    protected override void Serialize(int key, object value, ProtoWriter dest) {
        switch (key) {
            case 0:
                Write((LevelData) value, dest);
                break;
            case 1:
                Write((KeyValuePair<int, int>) value, dest);
                break;
            default:
                break;
        }
    }

    protected override object Deserialize(int key, object value, ProtoReader source) {
        switch (key) {
            case 0:
                return Read((LevelData) value, source);
            case 1:
                return ReadPair(value, source);
            default:
                return null;
        }
    }

    internal static object ReadPair(object value, ProtoReader source) {
        // A null value cannot be unboxed to the struct, so a default pair is used.
        if (value != null) {
            return Read((KeyValuePair<int, int>) value, source);
        }
        return Read(default (KeyValuePair<int, int>), source);
    }
}
