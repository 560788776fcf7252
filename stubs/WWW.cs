// Stand-in for Unity's WWW: reads the bytes behind a file:// or http:// URL and decodes them with StbImageSharp.
using System;
using System.IO;
using System.Net.Http;
using StbImageSharp;

namespace UnityEngine;

public class WWW {

	byte[] bytes;

	public WWW (string url) {
		try {
			var uri = new Uri (url);
			bytes = uri.IsFile ? File.ReadAllBytes (uri.LocalPath) : new HttpClient ().GetByteArrayAsync (uri).Result;
		} catch (Exception) {
		}
	}

	public Texture2D texture {
		get {
			try {
				var image = ImageResult.FromMemory (bytes);
				return new Texture2D (image.Width, image.Height);
			} catch (Exception) {
				return null;
			}
		}
	}
}
