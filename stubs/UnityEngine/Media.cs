// A stand-in of the Unity engine (not Unity itself): animator values, sounds, textures and ray casts.
// Nothing is rendered and no sound is played: each sound that starts above volume 0 is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { floats[name] = value; }

		// A damp time of 0 sets the value at once; otherwise one call moves it part of the way.
		public void SetFloat(string name, float value, float dampTime, float deltaTime)
		{
			float current = GetFloat(name);
			floats[name] = dampTime <= 0 ? value : current + (value - current) * Math.Min(1, deltaTime / dampTime);
		}

		public float GetFloat(string name)
		{
			float value;
			return floats.TryGetValue(name, out value) ? value : 0;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Announce(clip, volume);
		}

		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Announce(clip, volume * volumeScale); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Announce(clip, volume); }

		static void Announce(AudioClip clip, float volume)
		{
			if (clip != null && volume > 0)
				Host.Print("sound: " + clip.name);
		}
	}

	public class Texture : Object
	{
		public Texture() { }
		public Texture(string name) { this.name = name; }

		internal virtual string Describe() { return "texture " + name; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		int width;

		public Texture2D(int width, int height)
		{
			this.width = width;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public void Apply() { }

		internal override string Describe() { return "texture of " + pixels[0]; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	// Its position is the transform's.
	public class Rigidbody : Component
	{
		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest sphere of an active object that the ray enters within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			direction = direction.normalized;
			float best = maxDistance;
			foreach (var go in Host.objects)
			{
				var sphere = go.GetComponent<SphereCollider>();
				if (sphere == null || !go.activeInHierarchy)
					continue;
				Vector3 toCenter = go.transform.position + sphere.center - origin;
				float along = Vector3.Dot(toCenter, direction);
				float miss = toCenter.magnitude * toCenter.magnitude - along * along;
				float inside = sphere.radius * sphere.radius - miss;
				if (inside < 0)
					continue;
				float distance = along - (float)Math.Sqrt(inside);
				if (distance >= 0 && distance <= best)
				{
					best = distance;
					hitInfo = new RaycastHit { collider = sphere };
				}
			}
			return hitInfo.collider != null;
		}
	}
}
