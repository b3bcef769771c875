// Stand-in for the tk2d sprite toolkit (a renderer): its components only hold what the game sets.
using UnityEngine;

public class tk2dSprite : Behaviour
{
    public int spriteId;
    public Color color = Color.white;
    public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

public class tk2dSpriteAnimator : Behaviour
{
    /// <summary>The clip now playing.</summary>
    public string clip;
    public void Play(string name) => clip = name;
}

public class tk2dCamera : Behaviour
{
    public float ZoomFactor = 1;
}

public class tk2dTextMesh : Behaviour
{
    public string text = "";
}
