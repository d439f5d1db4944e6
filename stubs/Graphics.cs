// Stands in for the graphics part of the SFML.Net binding: only the members that AssetsManager
// calls, each handing the work to Debian's native CSFML 2.5.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SFML.Graphics
{
    public class Texture
    {
        internal readonly IntPtr Pointer;

        /// <summary>
        /// Throws IOException when the file is missing or is no image CSFML can decode.
        /// </summary>
        public Texture(string filename)
        {
            Pointer = sfTexture_createFromFile(filename, IntPtr.Zero);
            if (Pointer == IntPtr.Zero) throw new IOException("Failed to load texture from " + filename);
        }

        [DllImport(Sprite.Library)] private static extern IntPtr sfTexture_createFromFile(string filename, IntPtr area);
    }

    public class Sprite
    {
        internal const string Library = "libcsfml-graphics.so.2.5";
        private readonly IntPtr pointer;

        public Sprite(Texture texture)
        {
            pointer = sfSprite_create();
            sfSprite_setTexture(pointer, texture.Pointer, 1);
        }

        /// <summary>
        /// A copy that draws from the same texture.
        /// </summary>
        public Sprite(Sprite copy) { pointer = sfSprite_copy(copy.pointer); }

        [DllImport(Library)] private static extern IntPtr sfSprite_create();
        [DllImport(Library)] private static extern void sfSprite_setTexture(IntPtr sprite, IntPtr texture, int resetRect);
        [DllImport(Library)] private static extern IntPtr sfSprite_copy(IntPtr sprite);
    }

    public class Font
    {
        /// <summary>
        /// Throws IOException when the file is missing or is no font FreeType opens.
        /// </summary>
        public Font(string filename)
        {
            if (sfFont_createFromFile(filename) == IntPtr.Zero) throw new IOException("Failed to load font from " + filename);
        }

        [DllImport(Sprite.Library)] private static extern IntPtr sfFont_createFromFile(string filename);
    }
}
