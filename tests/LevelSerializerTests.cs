/*
 * Checks LevelSerializer on LevelData: the exact bytes for two entries, empty input, a key
 * repeated by concatenating the same bytes, and reading into an object that already holds entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class LevelSerializerTests {
	static readonly LevelSerializer model = new LevelSerializer();

	static byte[] Save(LevelData data) {
		var stream = new MemoryStream();
		model.Serialize(stream, data);
		return stream.ToArray();
	}

	/// <summary>
	/// existing defaults to null; when it is given, the read fills and returns that same object.
	/// </summary>
	static LevelData Load(byte[] bytes, LevelData existing = null) {
		return (LevelData) model.Deserialize(new MemoryStream(bytes), existing, typeof (LevelData));
	}

	[Fact]
	public void SavesEachEntryAsFieldOneAndLoadsItBack() {
		var data = new LevelData();
		data.list.Add(1, 3);
		data.list.Add(2, 5);
		byte[] bytes = Save(data);
		// These bytes fix the encoding exactly, so any change to the format fails here.
		Assert.Equal(new byte[] { 0x0A, 0x04, 0x08, 0x01, 0x10, 0x03, 0x0A, 0x04, 0x08, 0x02, 0x10, 0x05 }, bytes);
		Assert.Equal(data.list, Load(bytes).list);
	}

	[Fact]
	public void EmptyInputGivesAnEmptyList() {
		LevelData read = Load(new byte[0]);
		Assert.NotNull(read.list);
		Assert.Empty(read.list);
	}

	[Fact]
	public void RepeatedKeyFailsTheRead() {
		var data = new LevelData();
		data.list.Add(1, 3);
		byte[] once = Save(data);
		// The doubled bytes repeat key 1, and the read throws instead of overwriting the value.
		Assert.Throws<ArgumentException>(() => Load(once.Concat(once).ToArray()));
	}

	[Fact]
	public void LoadingIntoAnExistingLevelDataKeepsItsEntries() {
		var saved = new LevelData();
		saved.list.Add(2, 5);
		var existing = new LevelData();
		existing.list.Add(1, 3);
		LevelData read = Load(Save(saved), existing);
		Assert.Same(existing, read);
		Assert.Equal(new Dictionary<int, int> { [1] = 3, [2] = 5 }, read.list);
	}
}
