// Stands in for the audio part of the SFML.Net binding: only the members that AssetsManager
// calls, each handing the work to Debian's native CSFML 2.5.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SFML.Audio
{
    public class SoundBuffer
    {
        internal readonly IntPtr Pointer;

        /// <summary>
        /// Throws IOException when the file is missing or is no sound CSFML can decode.
        /// </summary>
        public SoundBuffer(string filename)
        {
            Pointer = sfSoundBuffer_createFromFile(filename);
            if (Pointer == IntPtr.Zero) throw new IOException("Failed to load sound buffer from " + filename);
        }

        [DllImport(Sound.Library)] private static extern IntPtr sfSoundBuffer_createFromFile(string filename);
    }

    public class Sound
    {
        internal const string Library = "libcsfml-audio.so.2.5";

        public Sound(SoundBuffer buffer)
        {
            sfSound_setBuffer(sfSound_create(), buffer.Pointer);
        }

        [DllImport(Library)] private static extern IntPtr sfSound_create();
        [DllImport(Library)] private static extern void sfSound_setBuffer(IntPtr sound, IntPtr buffer);
    }

    public class Music
    {
        /// <summary>
        /// Opens the file to stream from while playing; throws IOException when it is missing or
        /// is no sound CSFML can decode.
        /// </summary>
        public Music(string filename)
        {
            if (sfMusic_createFromFile(filename) == IntPtr.Zero) throw new IOException("Failed to open music from " + filename);
        }

        [DllImport(Sound.Library)] private static extern IntPtr sfMusic_createFromFile(string filename);
    }
}
