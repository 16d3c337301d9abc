/*
 * xUnit tests that describe this class's own Name property and its indexer. They check that a
 * PropertyDescription keeps its owner and PropertyInfo and that AddRange appends across calls in
 * order. They also check that a list survives a BinaryFormatter round trip with its shared owner
 * still shared.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using SIT.Components.ObjectComparer;
using Xunit;

public class PropertyDescriptionTests
{
	public string Name { get; set; }
	/// <summary>
	/// Reflected as the property Item, this gives the tests an indexed property to describe.
	/// </summary>
	public int this[int index] { get { return index; } }

	static PropertyDescription Describe(ClassDescription owner, string name)
	{
		PropertyInfo info = typeof(PropertyDescriptionTests).GetProperty(name);
		PropertyDescription description = new PropertyDescription(owner);
		// Only HasIndexParameters and PropertyInfo are set, so the tests rely on nothing else.
		description.HasIndexParameters = info.GetIndexParameters().Length > 0;
		description.PropertyInfo = info;
		return description;
	}

	[Fact]
	public void DescribesAProperty()
	{
		ClassDescription owner = new ClassDescription();
		PropertyDescription name = Describe(owner, "Name");
		Assert.Same(owner, name.DeclaringClassDescription);
		Assert.False(name.HasIndexParameters);
		Assert.Equal("Ada", name.PropertyInfo.GetValue(new PropertyDescriptionTests { Name = "Ada" }, null));
		Assert.True(Describe(owner, "Item").HasIndexParameters);
	}

	[Fact]
	public void AddRangeAppendsInOrder()
	{
		PropertyDescriptionList list = new PropertyDescriptionList();
		// The owner can be null here because this test checks only ordering.
		PropertyDescription[] items = { Describe(null, "Name"), Describe(null, "Item") };
		list.AddRange(new[] { items[0] });
		list.AddRange(new[] { items[1] });
		Assert.Equal(items, list);
		Assert.Throws<ArgumentNullException>(() => list.AddRange(null));
	}

	[Fact]
	public void ListRoundTripsThroughBinaryFormatter()
	{
		ClassDescription owner = new ClassDescription();
		PropertyDescriptionList list = new PropertyDescriptionList();
		list.AddRange(new[] { Describe(owner, "Name"), Describe(owner, "Item") });
		BinaryFormatter formatter = new BinaryFormatter();
		MemoryStream stream = new MemoryStream();
		formatter.Serialize(stream, list);
		// Rewinds the stream so deserialization reads from the start.
		stream.Position = 0;
		PropertyDescriptionList copy = (PropertyDescriptionList)formatter.Deserialize(stream);
		// Compared by equality, since the deserialized PropertyInfo need not be the same
		// reference.
		Assert.Equal(list[1].PropertyInfo, copy[1].PropertyInfo);
		Assert.NotNull(copy[0].DeclaringClassDescription);
		// Both descriptions referenced one owner before serialization, and the copy must keep one
		// shared instance.
		Assert.Same(copy[0].DeclaringClassDescription, copy[1].DeclaringClassDescription);
	}
}
