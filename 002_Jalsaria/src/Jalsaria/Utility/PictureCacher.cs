/*
 * Caches textures as JPG files in a Cache folder under the persistent data path. The static
 * constructor runs before first use and deletes the whole folder once its creation time is more
 * than ExpirationTime days old, so all cached files expire together. Callers should check
 * IsPictureCached before LoadCachedPicture, which throws for a missing file.
 */
using System;
using System.IO;
using UnityEngine;

namespace Jalsaria.Utility
{
    public class PictureCacher
    {
        /// <summary>
        /// Number of days added to the folder's creation time.
        /// </summary>
        private const double ExpirationTime = 14;
        private static readonly string cacheDirectory;

        static PictureCacher()
        {
            cacheDirectory = Application.persistentDataPath + "/Cache";

            if(Directory.Exists(cacheDirectory))
            {
                DateTime cacheDirExpirationTime = Directory.GetCreationTime(cacheDirectory).AddDays(ExpirationTime);

                if(DateTime.Now > cacheDirExpirationTime)
                    Directory.Delete(cacheDirectory, true);
            }
        }

        public static Texture2D LoadCachedPicture(string pictureName)
        {
            if(!IsPictureCached(pictureName))
            {
                throw new InvalidOperationException("There isn't a cached picture with this name, check IsPictureCached before Loading");
            }
            // LoadImage replaces the 0x0 size with the size of the decoded image.
            Texture2D tempTexture = new Texture2D(0, 0);
            tempTexture.LoadImage(File.ReadAllBytes (cacheDirectory + "/" + pictureName));

            return tempTexture;
        }

        public static void CachePictureOnDisk(Texture2D picture, string pictureName)
        {
            if(!Directory.Exists(cacheDirectory))
                Directory.CreateDirectory(cacheDirectory);

            // Overwrites any file with the same name. JPG encoding drops any alpha channel.
            File.WriteAllBytes (cacheDirectory + "/" + pictureName, picture.EncodeToJPG());
        }

        public static bool IsPictureCached(string pictureName)
        {
            return File.Exists (cacheDirectory + "/" + pictureName);
        }
    }
}
