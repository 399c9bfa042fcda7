// Does the engine's part of starting the game, as the Godot engine stands in stubs/: it builds
// the scene that the scripts look up and plays it from standard input, one click a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Godot;

public static class Start
{
    public static void Main()
    {
        SceneTree tree = BuildScene();
        Frame(tree);
        Console.Write(Screen(tree));
        string line;
        while (!tree.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Click(tree, line.Trim());
            if (!tree.QuitRequested)
            {
                Console.Write(Screen(tree));
            }
        }
    }

    /// <summary>
    /// Adding the scene under the tree's root runs each _Ready, children before their parent.
    /// </summary>
    public static SceneTree BuildScene()
    {
        var control = new GameController { Name = "Control" };
        foreach (string name in new[] { "Rock", "Scissor", "Paper" })
        {
            control.AddChild(new Button { Name = name, Text = name });
        }
        control.AddChild(new Sprite2D { Name = "OurPick" });
        control.AddChild(new Sprite2D { Name = "EnemyPick" });
        foreach (string name in new[] { "EnemyInfo", "OurInfo", "Score", "Label" })
        {
            control.AddChild(new Label { Name = name });
        }
        control.AddChild(new TextureProgressBar { Name = "OurHealth" });
        control.AddChild(new TextureProgressBar { Name = "EnemyHealth" });

        var scene = new Node { Name = "Node2D" };
        scene.AddChild(control);
        scene.AddChild(new AugmentsManager { Name = "Node" });
        scene.AddChild(new TextureRect { Name = "TextureRect" });

        var tree = new SceneTree();
        tree.Root.AddChild(scene);
        return tree;
    }

    /// <summary>
    /// A pressed left mouse button goes to every node's _Input; then the shown button whose name
    /// or first line of text is the line is pressed (none is a click on empty space), and one
    /// frame runs unless the game has quit.
    /// </summary>
    public static void Click(SceneTree tree, string line)
    {
        var click = new InputEventMouseButton { Pressed = true, ButtonIndex = MouseButton.Left };
        foreach (Node node in Nodes(tree.Root, false))
        {
            Call(() => node._Input(click));
        }
        Button button = Nodes(tree.Root, true).OfType<Button>()
            .FirstOrDefault(b => line.Length > 0 && (b.Name == line || b.Text.Split('\n')[0] == line));
        if (button != null)
        {
            Call(button.EmitSignalPressed);
        }
        if (!tree.QuitRequested)
        {
            Frame(tree);
        }
    }

    /// <summary>
    /// _Process runs on every node, then the nodes queued for freeing go.
    /// </summary>
    private static void Frame(SceneTree tree)
    {
        foreach (Node node in Nodes(tree.Root, false))
        {
            Call(() => node._Process(1.0 / 60));
        }
        Free(tree.Root);
    }

    private static void Free(Node node)
    {
        for (int i = node.GetChildCount() - 1; i >= 0; i--)
        {
            Node child = node.GetChild(i);
            if (child.IsQueuedForDeletion())
            {
                node.RemoveChild(child);
            }
            else
            {
                Free(child);
            }
        }
    }

    /// <summary>
    /// The texts of the labels and buttons, each pick's texture and each bar's value, in tree
    /// order, without hidden nodes.
    /// </summary>
    public static string Screen(SceneTree tree)
    {
        var screen = new StringBuilder("----\n");
        foreach (Node node in Nodes(tree.Root, true))
        {
            string shown = node switch
            {
                Label label => label.Text,
                Button button => button.Text,
                Sprite2D pick => pick.Texture?.ResourcePath,
                TextureProgressBar bar => bar.Value.ToString("0.#"),
                _ => null
            };
            if (shown != null && (node.Name != "" || shown.Trim() != ""))
            {
                string text = string.Join("\n    ", shown.Split('\n', StringSplitOptions.RemoveEmptyEntries));
                screen.AppendLine(node.Name == "" ? text : $"[{node.Name}] {text}");
            }
        }
        return screen.ToString();
    }

    private static List<Node> Nodes(Node node, bool shownOnly)
    {
        var nodes = new List<Node>();
        if (shownOnly && node is Control control && !control.Visible)
        {
            return nodes;
        }
        nodes.Add(node);
        for (int i = 0; i < node.GetChildCount(); i++)
        {
            nodes.AddRange(Nodes(node.GetChild(i), shownOnly));
        }
        return nodes;
    }

    /// <summary>
    /// As in the engine, an exception thrown from a callback is printed and the game goes on.
    /// </summary>
    private static void Call(Action callback)
    {
        try
        {
            callback();
        }
        catch (Exception e)
        {
            GD.PrintErr($"ERROR: {e}");
        }
    }
}
