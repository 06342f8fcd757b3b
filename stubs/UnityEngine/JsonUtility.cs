// Stand-in for the engine's JsonUtility: public and [SerializeField] fields to and from JSON text (System.Text.Json).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions compact = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        private static readonly JsonSerializerOptions pretty = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, WriteIndented = true };

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return "";
            }
            return WriteObject(obj, obj.GetType()).ToJsonString(prettyPrint ? pretty : compact);
        }

        public static T FromJson<T>(string json)
        {
            // For a MonoBehaviour or ScriptableObject type, Unity throws an ArgumentException,
            // while this stub creates the object and fills it.
            object obj = Create(typeof(T));
            ReadObject(JsonNode.Parse(json).AsObject(), obj);
            return (T)obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            ReadObject(JsonNode.Parse(json).AsObject(), objectToOverwrite);
        }

        private static JsonObject WriteObject(object obj, Type type)
        {
            JsonObject o = new JsonObject();
            foreach (FieldInfo f in SerializedFields.Of(type))
            {
                if (IsScriptValue(f))
                {
                    o[f.Name] = WriteValue(f.GetValue(obj), f.FieldType);
                }
            }
            return o;
        }

        private static JsonNode WriteValue(object value, Type type)
        {
            if (type == typeof(string))
            {
                return JsonValue.Create((string)value ?? "");
            }
            if (type.IsPrimitive || type.IsEnum)
            {
                return JsonSerializer.SerializeToNode(value, type);
            }
            Type element = SerializedFields.ElementType(type);
            if (element != null)
            {
                JsonArray a = new JsonArray();
                if (value != null)
                {
                    foreach (object item in (IEnumerable)value)
                    {
                        a.Add(WriteValue(item, element));
                    }
                }
                return a;
            }
            // The engine cannot store null here: a default instance is written instead.
            return WriteObject(value ?? Create(type), type);
        }

        // The engine's own state (such as Behaviour's enabled flag) is not part of a script's JSON.
        private static bool IsScriptValue(FieldInfo f)
        {
            Type d = f.DeclaringType;
            return d != typeof(Object) && d != typeof(Component) && d != typeof(Behaviour) && d != typeof(MonoBehaviour)
                && SerializedFields.IsSerializableValue(f.FieldType);
        }

        private static void ReadObject(JsonObject o, object obj)
        {
            foreach (FieldInfo f in SerializedFields.Of(obj.GetType()))
            {
                if (IsScriptValue(f) && o.TryGetPropertyValue(f.Name, out JsonNode node))
                {
                    f.SetValue(obj, ReadValue(node, f.FieldType));
                }
            }
        }

        private static object ReadValue(JsonNode node, Type type)
        {
            if (type == typeof(string) || type.IsPrimitive || type.IsEnum)
            {
                return node == null ? (type == typeof(string) ? null : Activator.CreateInstance(type)) : node.Deserialize(type);
            }
            Type element = SerializedFields.ElementType(type);
            if (element != null)
            {
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                if (node is JsonArray a)
                {
                    foreach (JsonNode item in a)
                    {
                        list.Add(ReadValue(item, element));
                    }
                }
                if (!type.IsArray)
                {
                    return list;
                }
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            object obj = Create(type);
            if (node is JsonObject o)
            {
                ReadObject(o, obj);
            }
            return obj;
        }

        private static object Create(Type type)
        {
            if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                return Activator.CreateInstance(type, true);
            }
            return RuntimeHelpers.GetUninitializedObject(type);
        }
    }

    // Which fields the engine serializes; also used by Instantiate to copy objects.
    internal static class SerializedFields
    {
        private static readonly Dictionary<Type, List<FieldInfo>> cache = new Dictionary<Type, List<FieldInfo>>();

        // Public or [SerializeField] instance fields, not [NonSerialized], not readonly, not delegates, base class fields first.
        public static List<FieldInfo> Of(Type t)
        {
            lock (cache)
            {
                List<FieldInfo> result;
                if (cache.TryGetValue(t, out result))
                {
                    return result;
                }
                List<Type> chain = new List<Type>();
                for (Type c = t; c != null && c != typeof(object); c = c.BaseType)
                {
                    chain.Insert(0, c);
                }
                result = new List<FieldInfo>();
                foreach (Type c in chain)
                {
                    foreach (FieldInfo f in c.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                            && !f.IsNotSerialized && !f.IsInitOnly
                            && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                        {
                            result.Add(f);
                        }
                    }
                }
                cache[t] = result;
                return result;
            }
        }

        // Primitive, string, enum, [Serializable] class or struct that is not an engine object, or a list or array of those.
        public static bool IsSerializableValue(Type t)
        {
            Type element = ElementType(t);
            if (element != null)
            {
                return ElementType(element) == null && IsSerializableValue(element);
            }
            if (t.IsPrimitive || t == typeof(string) || t.IsEnum)
            {
                return t != typeof(IntPtr) && t != typeof(UIntPtr);
            }
            // Fields that refer to engine objects are left out entirely, while Unity's JsonUtility
            // writes such a reference as an instance ID.
            return (t.IsClass || t.IsValueType) && !t.IsAbstract && !t.IsGenericType
                && t.IsDefined(typeof(SerializableAttribute), false)
                && !typeof(Object).IsAssignableFrom(t)
                && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }

        // The element type of T[] or List<T>, else null.
        public static Type ElementType(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 ? t.GetElementType() : null;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return t.GetGenericArguments()[0];
            }
            return null;
        }
    }
}
