// Stand-in for the TGMT face recognizer and its index: a real face engine would outgrow all its
// callers. The embedding of a face is its grayscale copy at 16x16, less its mean, scaled to unit
// length; similarity is the dot product of two embeddings. The engine has no licence, so it runs as a
// trial: past TRIAL_LIMIT recognitions in one run, every face gets errorCode 401.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TGMT
{
	public class FaceTracking
	{
		public const int TRIAL_LIMIT = 100;
		private const string EMBEDDING_EXT = ".emb";
		private readonly List<Entry> m_index = new List<Entry>();
		private readonly int m_threshold;
		private int m_recognitions;

		private class Entry
		{
			public string personID;
			public string imagePath;
			public float[] embedding;
		}

		public FaceTracking(int threshold)
		{
			m_threshold = threshold;
		}

		public void LoadIndex(string imageDir)
		{
			foreach (string personDir in Directory.GetDirectories(imageDir))
			{
				foreach (string file in Directory.GetFiles(personDir, "*" + EMBEDDING_EXT))
				{
					AddEntry(Path.GetFileName(personDir), file.Substring(0, file.Length - EMBEDDING_EXT.Length));
				}
			}
		}

		public void CreateEmbeddingFile(string imagePath)
		{
			float[] embedding;
			using (Image image = Image.FromFile(imagePath))
			{
				embedding = Embed(image);
			}
			File.WriteAllText(imagePath + EMBEDDING_EXT, string.Join(" ", embedding.Select(f => f.ToString("R", CultureInfo.InvariantCulture))));
		}

		public void Insert2Index(string imageDir, string personID, string imagePath)
		{
			AddEntry(personID, imagePath);
		}

		public Facial Recognize(Bitmap face)
		{
			Facial facial = new Facial();
			facial.imageFace = face;
			float[] embedding = Embed(face);
			Entry best = null;
			double bestSimilarity = 0;
			lock (m_index)
			{
				if (++m_recognitions > TRIAL_LIMIT)
				{
					facial.errorCode = 401;
					return facial;
				}
				foreach (Entry entry in m_index)
				{
					double similarity = 0;
					for (int i = 0; i < embedding.Length; i++)
					{
						similarity += embedding[i] * entry.embedding[i];
					}
					if (best == null || similarity > bestSimilarity)
					{
						best = entry;
						bestSimilarity = similarity;
					}
				}
			}
			if (best != null)
			{
				facial.percent = (int)Math.Round(Math.Max(bestSimilarity, 0) * 100);
				facial.mostSimilarPath = best.imagePath;
				facial.isExist = facial.percent >= m_threshold;
				facial.personID = facial.isExist ? best.personID : "";
			}
			return facial;
		}

		private void AddEntry(string personID, string imagePath)
		{
			Entry entry = new Entry();
			entry.personID = personID;
			entry.imagePath = imagePath;
			entry.embedding = File.ReadAllText(imagePath + EMBEDDING_EXT).Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
			lock (m_index)
			{
				m_index.Add(entry);
			}
		}

		private static float[] Embed(Image image)
		{
			float[] v = new float[256];
			using (Bitmap small = new Bitmap(image, 16, 16))
			{
				for (int i = 0; i < v.Length; i++)
				{
					Color c = small.GetPixel(i % 16, i / 16);
					v[i] = 0.299f * c.R + 0.587f * c.G + 0.114f * c.B;
				}
			}
			float mean = v.Average();
			double norm = Math.Sqrt(v.Sum(f => (f - mean) * (f - mean)));
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = norm > 0 ? (float)((v[i] - mean) / norm) : 0f;
			}
			return v;
		}
	}
}
