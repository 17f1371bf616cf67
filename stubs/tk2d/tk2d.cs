// Stand-in of the 2D Toolkit (tk2d) plug-in: sprites, text meshes and sprite animators keep their
// state (sprite name, colour, scale, text, clip and frame) for the code to read. Not tk2d; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name;
}

[RequireComponent(typeof(Renderer))]
public class tk2dBaseSprite : MonoBehaviour
{
	readonly tk2dSpriteDefinition current = new tk2dSpriteDefinition();
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public bool FlipX;

	public tk2dSpriteDefinition CurrentSprite { get { return current; } }
	/// <summary>
	/// Any name is stored as it is, without the sprite-collection lookup tk2d makes, so an unknown
	/// name is kept rather than refused.
	/// </summary>
	public void SetSprite(string name) { current.name = name; }
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	/// <summary>
	/// Does nothing here; tk2d rebuilds the text mesh here.
	/// </summary>
	public void Commit() { }
}

public class tk2dSpriteAnimationClip
{
	public string name;
	public string[] frames;
	public float fps = 30;
	public bool loops;
}

public class tk2dSpriteAnimation : UnityEngine.Object
{
	public List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();
	public tk2dSpriteAnimationClip GetClipByName(string name) { return clips.FirstOrDefault(c => c.name == name); }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimation Library;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	tk2dSpriteAnimationClip clip;
	float clipTime;
	bool playing;

	public tk2dSpriteAnimationClip CurrentClip { get { return clip; } }
	public float ClipFps { get; set; }

	public bool IsPlaying(string name) { return playing && clip != null && clip.name == name; }
	// as tk2d: playing the clip that is playing already goes on with it
	public void Play(string name)
	{
		if (!IsPlaying(name))
			PlayFromFrame(name, 0);
	}

	public void PlayFromFrame(string name, int frame)
	{
		tk2dSpriteAnimationClip found = Library == null ? null : Library.GetClipByName(name);
		if (found == null)
		{
			UnityEngine.Debug.Log("tk2dSpriteAnimator: no clip \"" + name + "\" in " + (Library == null ? "no library" : Library.name));
			return;
		}
		clip = found;
		ClipFps = found.fps;
		clipTime = frame;
		playing = true;
		ShowFrame();
	}

	public void Stop() { playing = false; }

	void ShowFrame()
	{
		tk2dSprite sprite = GetComponent<tk2dSprite>();
		if (sprite != null && clip.frames.Length > 0)
			sprite.SetSprite(clip.frames[Math.Min((int)clipTime, clip.frames.Length - 1) % clip.frames.Length]);
	}

	public void Update()
	{
		if (!playing || clip.frames.Length == 0)
			return;
		clipTime += Time.deltaTime * ClipFps;
		if (clip.loops)
			clipTime %= clip.frames.Length;
		else if (clipTime >= clip.frames.Length)
		{
			clipTime = clip.frames.Length - 1;
			playing = false;
			ShowFrame();
			if (AnimationCompleted != null)
				AnimationCompleted(this, clip);
			return;
		}
		ShowFrame();
	}
}
