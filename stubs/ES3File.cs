// Stand-in for Easy Save 3's ES3File: keys and values kept in memory, written as JSON to a file in
// Application.persistentDataPath by Sync and read back by the constructor.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

public class ES3File
{
    readonly string path;
    readonly Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();

    public ES3File(string filePath)
    {
        path = Path.Combine(Application.persistentDataPath, filePath);
        if (File.Exists(path))
            values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path));
    }

    public void Save<T>(string key, T value)
    {
        values[key] = JsonSerializer.SerializeToElement(value);
    }

    public T Load<T>(string key, T defaultValue)
    {
        return values.TryGetValue(key, out JsonElement v) ? v.Deserialize<T>() : defaultValue;
    }

    public void Sync()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        File.WriteAllText(path, JsonSerializer.Serialize(values));
    }
}
