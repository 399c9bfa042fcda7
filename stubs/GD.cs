// Stands in for the Godot engine, which these machines lack: its global functions, values,
// resources and input events, as far as the game's scripts and the start use them.
using System;
using System.IO;

namespace Godot;

public static class GD
{
    public static void Print(params object[] what)
    {
        Console.WriteLine(string.Concat(what));
    }

    public static void PrintErr(params object[] what)
    {
        Console.Error.WriteLine(string.Concat(what));
    }

    /// <summary>
    /// Both ends are included.
    /// </summary>
    public static int RandRange(int from, int to)
    {
        return Random.Shared.Next(from, to + 1);
    }

    /// <summary>
    /// res:// is the program's folder, where the build copies the art. A .png gives a Texture2D
    /// and an .mp3 an AudioStream; a missing file prints an error and gives null.
    /// </summary>
    public static Resource Load(string path)
    {
        Resource resource = Path.GetExtension(path) switch
        {
            ".png" => new Texture2D(),
            ".mp3" => new AudioStream(),
            _ => null
        };
        if (resource == null || !File.Exists(Path.Combine(AppContext.BaseDirectory, path.Replace("res://", ""))))
        {
            PrintErr($"ERROR: Cannot load resource: \"{path}\".");
            return null;
        }
        resource.ResourcePath = path;
        return resource;
    }
}

public static class Mathf
{
    public static int Max(int a, int b)
    {
        return Math.Max(a, b);
    }

    public static int Min(int a, int b)
    {
        return Math.Min(a, b);
    }

    public static int FloorToInt(double s)
    {
        return (int)Math.Floor(s);
    }
}

public struct Vector2
{
    public float X;
    public float Y;

    public Vector2(float x, float y)
    {
        X = x;
        Y = y;
    }
}

public enum HorizontalAlignment
{
    Left,
    Center
}

public static class TextServer
{
    public enum AutowrapMode
    {
        Off,
        Word
    }
}

public class Resource
{
    public string ResourcePath { get; set; }
}

public class Texture2D : Resource
{
}

public class AudioStream : Resource
{
}

/// <summary>
/// Named by a using alias in GameController; nothing calls it.
/// </summary>
public class FileAccess
{
}

public class InputEvent
{
}

public class InputEventMouseButton : InputEvent
{
    public bool Pressed { get; set; }
    public MouseButton ButtonIndex { get; set; }
}

public enum MouseButton
{
    None,
    Left
}
