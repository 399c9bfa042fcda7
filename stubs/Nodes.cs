// Stands in for the Godot engine, which these machines lack: the kinds of node that the game's
// scripts and the start create, with the members they use. Nothing is drawn or heard.
using System;

namespace Godot;

public class Control : Node
{
    public Vector2 Size { get; set; }
    public Vector2 Position { get; set; }
    public bool Visible { get; set; } = true;
}

public class Label : Control
{
    public string Text { get; set; } = "";
    public TextServer.AutowrapMode AutowrapMode { get; set; }
    public HorizontalAlignment HorizontalAlignment { get; set; }
}

public class Button : Control
{
    public string Text { get; set; } = "";

    public event Action Pressed;

    public void EmitSignalPressed()
    {
        Pressed?.Invoke();
    }
}

public class TextureProgressBar : Control
{
    public double Value { get; set; }
}

public class TextureRect : Control
{
}

public class Sprite2D : Node
{
    public Texture2D Texture { get; set; }
}

public class AudioStreamPlayer : Node
{
    public AudioStream Stream { get; set; }
    public float VolumeDb { get; set; }

    /// <summary>
    /// There is no sound device here, so no sound plays to its end and this is never raised.
    /// </summary>
    public event Action Finished;

    /// <summary>
    /// There is no sound device here, so playing is silent.
    /// </summary>
    public void Play()
    {
    }
}
