// Stand-in for the Unity engine: what it does outside the scripts (loading scenes, quitting, links,
// quality), its immediate-mode GUI and its downloads. Each prints one line on standard output.
using System;
using System.IO;
using System.Net.Http;
using StbImageSharp;

namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index)
		{
			Console.WriteLine("SetQualityLevel " + index);
		}
	}

	public class GUISkin
	{
		public Font font;
	}

	public static class GUI
	{
		public static Color backgroundColor;
		public static GUISkin skin = new GUISkin();
		// The point of the click that the host hands in for one OnGUI pass, or null; the first
		// Button drawn over it takes it.
		public static float[] click;

		static bool Draw(string kind, Rect r, string text)
		{
			Console.WriteLine(kind + " " + r.x + "," + r.y + "," + r.width + "," + r.height + " " + text);
			if (kind != "Button" || click == null || !r.Contains(click[0], click[1]))
				return false;
			click = null;
			return true;
		}

		public static void Label(Rect r, Texture image)
		{
			Draw("Label", r, image?.name);
		}

		public static void Label(Rect r, string text)
		{
			Draw("Label", r, text);
		}

		public static void Box(Rect r, Texture image)
		{
			Draw("Box", r, image?.name);
		}

		public static void Box(Rect r, string text)
		{
			Draw("Box", r, text);
		}

		public static bool Button(Rect r, Texture image)
		{
			return Draw("Button", r, image?.name);
		}

		public static bool Button(Rect r, string text)
		{
			return Draw("Button", r, text);
		}
	}

	public static class GUILayout
	{
		public static void Label(string text)
		{
			Console.WriteLine("Label " + text);
		}
	}

	public class WWW
	{
		public byte[] bytes;

		// Downloads the bytes at once: http:// through HttpClient, and file://.
		public WWW(string url)
		{
			Uri uri = new Uri(url);
			if (uri.IsFile)
				bytes = File.ReadAllBytes(uri.LocalPath);
			else
				using (HttpClient client = new HttpClient())
					bytes = client.GetByteArrayAsync(uri).Result;
		}

		public Texture2D texture
		{
			get
			{
				ImageResult image = ImageResult.FromMemory(bytes);
				return new Texture2D(image.Width, image.Height);
			}
		}
	}
}
