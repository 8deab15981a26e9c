// Stand-in for Unity's sound, animation, text, rendering and UI components: each keeps the state
// the game's scripts set and read. Nothing plays or draws.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	// Plays no clip: the host or a test sends the clip's end event itself.
	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class Camera : Behaviour
	{
	}

	public class ParticleAnimator : Component
	{
		public float sizeGrow;
	}

	public class Material : Object
	{
		public Shader shader;
	}

	public class Shader : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
