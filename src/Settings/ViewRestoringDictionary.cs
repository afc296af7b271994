using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using IDEA.UI.Models.ViewRestoring;

namespace IDEA.Settings;

/// <summary>
/// XmlSerializer refuses a Dictionary, so this one writes itself: one Window element per entry,
/// with the window name as its Name attribute and the model inside.
/// </summary>
public class ViewRestoringDictionary : Dictionary<string, ViewRestoringModel>, IXmlSerializable
{
	private const string EntryElementName = "Window";
	private const string NameAttributeName = "Name";

	static readonly XmlSerializer _modelSerializer = new(typeof(ViewRestoringModel));

	public XmlSchema? GetSchema()
	{
		return null;
	}

	public void ReadXml(XmlReader reader)
	{
		var isEmpty = reader.IsEmptyElement;
		reader.ReadStartElement();
		if (isEmpty)
			return;

		while (reader.MoveToContent() == XmlNodeType.Element)
		{
			var name = reader.GetAttribute(NameAttributeName) ?? String.Empty;
			reader.ReadStartElement(EntryElementName);
			this[name] = (ViewRestoringModel)_modelSerializer.Deserialize(reader)!;
			reader.ReadEndElement();
		}

		reader.ReadEndElement();
	}

	public void WriteXml(XmlWriter writer)
	{
		// Empty namespaces keep xmlns declarations off every entry.
		var namespaces = new XmlSerializerNamespaces();
		namespaces.Add(String.Empty, String.Empty);

		foreach (var entry in this)
		{
			writer.WriteStartElement(EntryElementName);
			writer.WriteAttributeString(NameAttributeName, entry.Key);
			_modelSerializer.Serialize(writer, entry.Value, namespaces);
			writer.WriteEndElement();
		}
	}
}
