// Stands in for the Godot engine, which these machines lack: the tree of named nodes that the
// game's scripts and the start (start/Start.cs) use, written from their calls alone.
using System.Collections.Generic;

namespace Godot;

public class Node
{
    private readonly List<Node> children = new List<Node>();
    private SceneTree tree;
    private bool queuedForDeletion;

    public string Name { get; set; } = "";

    public virtual void _Ready() { }

    public virtual void _Process(double delta) { }

    public virtual void _Input(InputEvent @event) { }

    /// <summary>
    /// A child added to a node in the tree enters it with its whole branch first; then each
    /// _Ready runs, children before their parent.
    /// </summary>
    public void AddChild(Node node)
    {
        children.Add(node);
        if (tree != null)
        {
            node.SetTree(tree);
            node.Ready();
        }
    }

    internal void SetTree(SceneTree sceneTree)
    {
        tree = sceneTree;
        foreach (Node child in children)
        {
            child.SetTree(sceneTree);
        }
    }

    private void Ready()
    {
        foreach (Node child in children.ToArray())
        {
            child.Ready();
        }
        _Ready();
    }

    public void RemoveChild(Node node)
    {
        children.Remove(node);
    }

    public Node GetChild(int index)
    {
        return children[index];
    }

    public int GetChildCount()
    {
        return children.Count;
    }

    public SceneTree GetTree()
    {
        return tree;
    }

    /// <summary>
    /// Only marks the node: it stays a child until the frame ends.
    /// </summary>
    public void QueueFree()
    {
        queuedForDeletion = true;
    }

    public bool IsQueuedForDeletion()
    {
        return queuedForDeletion;
    }

    /// <summary>
    /// Prints an error and gives null when nothing stands at the path.
    /// </summary>
    public T GetNode<T>(string path) where T : class
    {
        Node node = GetNodeOrNull(path);
        if (node == null)
        {
            GD.PrintErr($"ERROR: Node not found: \"{path}\" (relative to \"{Name}\").");
        }
        return (T)(object)node;
    }

    /// <summary>
    /// A path is resolved from this node ("Rock"), or from the tree's root when it starts with a
    /// slash ("/root/Node2D/Control").
    /// </summary>
    public Node GetNodeOrNull(string path)
    {
        string[] names = path.TrimStart('/').Split('/');
        Node node = this;
        int first = 0;
        if (path.StartsWith('/'))
        {
            node = tree?.Root.Name == names[0] ? tree.Root : null;
            first = 1;
        }
        for (int i = first; i < names.Length && node != null; i++)
        {
            node = node.children.Find(child => child.Name == names[i]);
        }
        return node;
    }
}

public class SceneTree
{
    public SceneTree()
    {
        Root.SetTree(this);
    }

    public Node Root { get; } = new Node { Name = "root" };

    public bool QuitRequested { get; private set; }

    public void Quit()
    {
        QuitRequested = true;
    }
}
