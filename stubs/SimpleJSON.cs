// Stand-in for the SimpleJSON library: read-only JSON nodes over System.Text.Json, where missing keys read as empty nodes.
using System;
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			JsonDocument document = JsonDocument.Parse(text);
			return new JSONNode(document.RootElement);
		}
	}

	public class JSONNode
	{
		private readonly JsonElement m_element;

		// A node for a missing key or index: it has no value (kind Undefined).
		public JSONNode()
		{
		}

		public JSONNode(JsonElement element)
		{
			m_element = element;
		}

		public JSONNode this[string key]
		{
			get
			{
				JsonElement child;
				if (m_element.ValueKind == JsonValueKind.Object && m_element.TryGetProperty(key, out child))
				{
					return new JSONNode(child);
				}
				return new JSONNode();
			}
		}

		public JSONNode this[int index]
		{
			get
			{
				if (m_element.ValueKind == JsonValueKind.Array && index >= 0 && index < m_element.GetArrayLength())
				{
					return new JSONNode(m_element[index]);
				}
				return new JSONNode();
			}
		}

		public int Count
		{
			get
			{
				if (m_element.ValueKind == JsonValueKind.Array)
				{
					return m_element.GetArrayLength();
				}
				if (m_element.ValueKind == JsonValueKind.Object)
				{
					int count = 0;
					foreach (JsonProperty property in m_element.EnumerateObject())
					{
						count++;
					}
					return count;
				}
				return 0;
			}
		}

		public string Value
		{
			get
			{
				switch (m_element.ValueKind)
				{
					case JsonValueKind.String:
						return m_element.GetString();
					case JsonValueKind.Number:
						return m_element.GetRawText();
					case JsonValueKind.True:
						return "true";
					case JsonValueKind.False:
						return "false";
					default:
						return "";
				}
			}
		}

		public int AsInt
		{
			get
			{
				if (m_element.ValueKind == JsonValueKind.Number)
				{
					int whole;
					if (m_element.TryGetInt32(out whole))
					{
						return whole;
					}
					return (int)AsDouble;
				}
				if (m_element.ValueKind == JsonValueKind.String)
				{
					int parsed;
					if (int.TryParse(m_element.GetString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
					{
						return parsed;
					}
					return (int)AsDouble;
				}
				return 0;
			}
		}

		public bool AsBool
		{
			get
			{
				if (m_element.ValueKind == JsonValueKind.True)
				{
					return true;
				}
				return m_element.ValueKind == JsonValueKind.String && string.Equals(m_element.GetString(), "true", StringComparison.OrdinalIgnoreCase);
			}
		}

		public double AsDouble
		{
			get
			{
				if (m_element.ValueKind == JsonValueKind.Number)
				{
					return double.Parse(m_element.GetRawText(), NumberStyles.Float, CultureInfo.InvariantCulture);
				}
				if (m_element.ValueKind == JsonValueKind.String)
				{
					double parsed;
					if (double.TryParse(m_element.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
					{
						return parsed;
					}
				}
				return 0;
			}
		}

		public static implicit operator string(JSONNode node)
		{
			return node is null ? null : node.Value;
		}
	}
}
