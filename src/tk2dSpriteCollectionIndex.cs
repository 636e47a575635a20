/*
 * Serializable record of one sprite collection: its name, GUIDs, sprite names with their texture
 * GUIDs, and version.
 */
using UnityEngine;

[System.Serializable]
public class tk2dSpriteCollectionIndex
{
    public string name;
    public string spriteCollectionGUID = null;
    public string spriteCollectionDataGUID = null;
    public string[] spriteNames = null;
    public string[] spriteTextureGUIDs = null;
    public int version;
}
