/*
 * Caches textures by file name in one shared, lazily created instance. Load and getTexture both
 * return the cached texture, or load it through the ContentManager and store it. Repeated requests
 * for the same name therefore share one Texture2D.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Content;

using System.Collections.Generic;
namespace Hardcore_Sinkopation
{
    public class TextureManager
    {
        ContentManager contentManager;
        Dictionary<string, Texture2D> textureDict;
        static TextureManager instance;

        public ContentManager ContentManager
        {
            // Must be set before the first uncached Load, which calls through contentManager.
            set { contentManager = value; }
        }

        public TextureManager()
        {
            textureDict = new Dictionary<string, Texture2D>();
        }

        public static TextureManager GetInstance()
        {
            if (instance == null)
                instance = new TextureManager();
            return instance;
        }

        //loads through the contentManager and caches it if it doesnt already exist
        public Texture2D Load(string filename)
        {
            // The key is the exact string, so two spellings of one asset are loaded and cached
            // separately.
            if (!textureDict.ContainsKey(filename))
            {
                Texture2D texture = contentManager.Load<Texture2D>(filename);
                textureDict.Add(filename, texture);
                return texture;

            }
            else
                return textureDict[filename];
        }

        //If doesn't exist, it will create it
        public Texture2D getTexture(string filename)
        {
            if (textureDict.ContainsKey(filename))
            {
                return textureDict[filename];
            }
            else
            {
                return Load(filename);
            }
        }
    }
}
