// Stands in for the third-party JSONObject class (a Unity JSON tree): fields keep their order, parsing
// is handed on to System.Text.Json. new JSONObject() is a null that becomes an object on AddField.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    Type type = Type.NULL;
    public List<JSONObject> list;
    public List<string> keys;
    public string str;
    double n;
    bool b, isInt;

    public JSONObject() { }

    /// <summary>Parses json; text that is not JSON gives a null (and a log line), as the original does.</summary>
    public JSONObject(string json)
    {
        try
        {
            using (JsonDocument doc = JsonDocument.Parse(json)) Read(doc.RootElement);
        }
        catch (JsonException e)
        {
            UnityEngine.Debug.LogError("JSONObject: cannot parse " + json + ": " + e.Message);
        }
    }

    void Read(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                Become(Type.OBJECT);
                foreach (JsonProperty p in e.EnumerateObject()) { var v = new JSONObject(); v.Read(p.Value); keys.Add(p.Name); list.Add(v); }
                break;
            case JsonValueKind.Array:
                Become(Type.ARRAY);
                foreach (JsonElement x in e.EnumerateArray()) { var v = new JSONObject(); v.Read(x); list.Add(v); }
                break;
            case JsonValueKind.String: type = Type.STRING; str = e.GetString(); break;
            case JsonValueKind.Number:
                type = Type.NUMBER;
                isInt = e.TryGetInt64(out long l);
                n = isInt ? l : e.GetDouble();
                break;
            case JsonValueKind.True: case JsonValueKind.False: type = Type.BOOL; b = e.GetBoolean(); break;
        }
    }

    void Become(Type t)
    {
        type = t;
        list = list ?? new List<JSONObject>();
        keys = keys ?? new List<string>();
    }

    static JSONObject Number(double d, bool integer) { return new JSONObject { type = Type.NUMBER, n = d, isInt = integer }; }
    static JSONObject StringObject(string s) { return new JSONObject { type = Type.STRING, str = s }; }

    public void AddField(string name, JSONObject obj)
    {
        Become(Type.OBJECT);
        keys.Add(name);
        list.Add(obj ?? new JSONObject());
    }
    public void AddField(string name, string val) { AddField(name, val == null ? new JSONObject() : StringObject(val)); }
    public void AddField(string name, int val) { AddField(name, Number(val, true)); }
    public void AddField(string name, bool val) { AddField(name, new JSONObject { type = Type.BOOL, b = val }); }

    public JSONObject GetField(string name)
    {
        int i = type == Type.OBJECT ? keys.IndexOf(name) : -1;
        return i < 0 ? null : list[i];
    }
    public JSONObject this[string name] { get { return GetField(name); } }
    public JSONObject this[int index] { get { return list[index]; } }
    /// <summary>
    /// A value with no list, such as a string, number or null, counts 0 in this stub, while the
    /// JSONObject library gives -1; either way a for loop over it runs no times.
    /// </summary>
    public int Count { get { return list == null ? 0 : list.Count; } }

    public override string ToString()
    {
        var sb = new StringBuilder();
        Print(sb);
        return sb.ToString();
    }

    void Print(StringBuilder sb)
    {
        switch (type)
        {
            case Type.STRING: Quote(sb, str); break;
            case Type.NUMBER: sb.Append(isInt ? ((long)n).ToString(CultureInfo.InvariantCulture) : n.ToString(CultureInfo.InvariantCulture)); break;
            case Type.BOOL: sb.Append(b ? "true" : "false"); break;
            case Type.OBJECT:
            case Type.ARRAY:
                bool obj = type == Type.OBJECT;
                sb.Append(obj ? '{' : '[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    if (obj) { Quote(sb, keys[i]); sb.Append(':'); }
                    list[i].Print(sb);
                }
                sb.Append(obj ? '}' : ']');
                break;
            default: sb.Append("null"); break;
        }
    }

    static void Quote(StringBuilder sb, string s)
    {
        sb.Append('"');
        foreach (char c in s)
        {
            switch (c)
            {
                case '"': sb.Append("\\\""); break;
                case '\\': sb.Append("\\\\"); break;
                case '\n': sb.Append("\\n"); break;
                case '\r': sb.Append("\\r"); break;
                case '\t': sb.Append("\\t"); break;
                case '\b': sb.Append("\\b"); break;
                case '\f': sb.Append("\\f"); break;
                default:
                    if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                    else sb.Append(c);
                    break;
            }
        }
        sb.Append('"');
    }
}
