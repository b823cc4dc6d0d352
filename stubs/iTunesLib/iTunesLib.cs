// Stand-in for iTunes' COM type library (iTunesLib), which needs iTunes on Windows: only what
// PlayListDumper calls. The library is read from the text file named by the environment variable
// ITUNES_LIBRARY: a line "[name]" starts a playlist, every other non-blank line is a track of the
// playlist above it; a line holding "://" is a URL track, any other a file track whose Location is
// null when no file exists there.
using System;
using System.Collections.Generic;
using System.IO;

namespace iTunesLib
{
	public enum ITTrackKind
	{
		ITTrackKindFile = 1,
		ITTrackKindURL = 3
	}

	public interface IITTrack
	{
		ITTrackKind Kind { get; }
	}

	public interface IITFileOrCDTrack : IITTrack
	{
		String Location { get; }
	}

	public interface IITPlaylist
	{
		String Name { get; }
		List<IITTrack> Tracks { get; }
	}

	public interface IITSource
	{
		List<IITPlaylist> Playlists { get; }
	}

	public interface iTunesApp
	{
		IITSource LibrarySource { get; }
	}

	public class iTunesAppClass : iTunesApp, IITSource
	{
		public iTunesAppClass()
		{
			Playlists = new List<IITPlaylist>();
			Playlist playlist = null;
			foreach (String line in File.ReadAllLines(Environment.GetEnvironmentVariable("ITUNES_LIBRARY")))
			{
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					playlist = new Playlist(line.Substring(1, line.Length - 2));
					Playlists.Add(playlist);
				}
				else if (line.Trim() != "")
					playlist.Tracks.Add(new Track(line));
			}
		}

		public IITSource LibrarySource
		{
			get { return this; }
		}

		public List<IITPlaylist> Playlists { get; private set; }
	}

	class Playlist : IITPlaylist
	{
		public Playlist(String name)
		{
			Name = name;
			Tracks = new List<IITTrack>();
		}

		public String Name { get; private set; }

		public List<IITTrack> Tracks { get; private set; }
	}

	class Track : IITFileOrCDTrack
	{
		public Track(String line)
		{
			Kind = line.Contains("://") ? ITTrackKind.ITTrackKindURL : ITTrackKind.ITTrackKindFile;
			if (Kind == ITTrackKind.ITTrackKindFile && File.Exists(line))
				Location = line;
		}

		public ITTrackKind Kind { get; private set; }

		public String Location { get; private set; }
	}
}
