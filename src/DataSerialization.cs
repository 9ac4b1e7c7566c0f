/*
 * Saves objects to BinaryFormatter files under Application.persistentDataPath and reads them back,
 * appending the file name directly to that path. Save writes a whole object graph. Load and Delete
 * read the file through SaveDataBinder, which stops deserialization on any type outside this
 * assembly other than primitives, strings, and arrays of these.
 */
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;

public class DataSerialization
{
    // Only lets the game's own types (and arrays of them or of primitives) be read back
    private sealed class SaveDataBinder : SerializationBinder
    {
        /// <summary>
        /// Called for each type named in the stream. Array types are unwrapped to their innermost
        /// element, so LevelData[] is judged as LevelData and passes because it is declared in this
        /// assembly.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            Type checkType = type;
            while (checkType != null && checkType.IsArray)
                checkType = checkType.GetElementType();

            // A name that does not resolve gives null and is rejected like a foreign type, so one
            // disallowed type aborts the whole read.
            if (checkType == null ||
                (checkType.Assembly != typeof(DataSerialization).Assembly && !checkType.IsPrimitive && checkType != typeof(string)))
            {
                throw new SerializationException("Type not allowed in save data: " + typeName);
            }
            return type;
        }
    }

    // SAVE DATA
    public static void Save(string fileName, object obj)
    {

        BinaryFormatter bf = new BinaryFormatter();
        // File.Create replaces any existing file, and a null obj leaves the file empty.
        FileStream file = File.Create(FilePath(fileName));

        if (obj != null)
        {
            bf.Serialize(file, obj);
        }

        file.Close();
    }

    // LOAD DATA
    public static T Load<T>(string fileName)
    {
        if (IsFileExists(fileName))
        {

            BinaryFormatter bf = new BinaryFormatter();
            // The binder has to be in place before Deserialize, because it checks types while the
            // stream is being read.
            bf.Binder = new SaveDataBinder();
            using FileStream file = File.Open(FilePath(fileName), FileMode.Open);
            T result = (T)bf.Deserialize(file);
            file.Close();

            return result;
        }
        else
        {
            // Reached only when the file is missing. Null converted to a reference type stays
            // null, and LevelInfo checks IsFileExists before calling, so it never lands here.
            return (T)Convert.ChangeType(null, typeof(T));
        }
    }

    public static void Delete(string fileName)
    {
        if (IsFileExists(fileName))
        {

            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new SaveDataBinder();
            using FileStream file = File.Open(FilePath(fileName), FileMode.Open);
            // Reads the file through, then removes it from disk.
            bf.Deserialize(file);
            file.Flush();
            file.Close();
            File.Delete(FilePath(fileName));
        }
    }

    public static bool IsFileExists(string fileName)
    {
        // No separator is added, so names must start with a slash, as Level.FileName does.
        return File.Exists(Application.persistentDataPath + fileName);
    }

    public static string FilePath(string fileName)
    {
        return Application.persistentDataPath + fileName;
    }
}
