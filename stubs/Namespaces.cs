/*
 * Stand-in for two namespaces the scripts import and never use (the engine's UI package and the
 * UnityScript runtime): declared empty, compiled into the game's project.
 */
namespace UnityEngine.UI { }
namespace UnityScript.Lang { }
