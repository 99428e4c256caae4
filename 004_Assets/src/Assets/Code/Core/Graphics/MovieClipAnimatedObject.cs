/*
 * Drives GAF clips for the animated-object calls: starting a symbol timeline, pausing, and polling
 * for labels and the last frame. While a clip is not yet initialized and loaded, start requests go
 * to the GAFAssetBundleResourceLoader's default timeline, and both queries log an error and answer
 * true.
 */
using UnityEngine;
using System;

using GAF;
using GAF.Custom;
using GAFInternal.Core;

namespace Assets.Code.Core.Graphics
{
    public static class MovieClipAnimatedObject
    {
        /// <summary>
        /// Do not use directly: Starts an animation using the AnimatedObject component with a MovieClip. Use StartAnim and StartAnimAndLoop from AnimatedObject.
        /// </summary>
        /// <param name="movieClip">Movie clip</param>
        /// <param name="symbolName">Name of animation</param>
        /// <param name="loop">If set to <c>true</c> loop.</param>
        public static bool StartAnim(this GAFBaseClip movieClip, string symbolName, bool loop)
        {
            // This is set before the readiness check, so a clip that is still loading is also
            // flagged to play.
            movieClip.settings.playAutomatically = true;
            if (movieClip.isInitialized && movieClip.isLoaded)
            {
                GAFWrapMode wantedWrapMode = loop ? GAFWrapMode.Loop : GAFWrapMode.Once;
                bool sameAnimation = symbolName == movieClip.GetSymbolName();
                bool sameWrapMode = movieClip.settings.wrapMode == wantedWrapMode;
                // && binds before ||, so a clip already on this symbol with the wanted wrap mode
                // returns true without calling SetSymbolName; otherwise SetSymbolName's result is
                // returned.
                return sameAnimation && sameWrapMode || movieClip.SetSymbolName(symbolName, wantedWrapMode);
            }
            else
            {
                GAFAssetBundleResourceLoader resourceLoader = movieClip.GetComponent<GAFAssetBundleResourceLoader>();
                if(resourceLoader != null)
                {
                    // Returns true only when the default timeline name actually changes; when it
                    // already equals symbolName the result is false.
                    if(resourceLoader.defaultTimelineName != symbolName)
                    {
                        resourceLoader.defaultTimelineName = symbolName;
                        return true;
                    }
                }else
                {
                    Debug.LogWarning("MovieClipAnimatedObject: " + movieClip.name + " does not have a GAFAssetBundleResourceLoader and isn't initialized propertly.");
                }
                return false;
            }
        }

        public static bool StopAnim(this GAFBaseClip movieClip)
        {
            // This is cleared first so that a clip still loading is no longer flagged to play; a
            // ready clip is paused and returns true, an unready one returns false.
            movieClip.settings.playAutomatically = false;

            if (movieClip.isInitialized && movieClip.isLoaded)
            {
                movieClip.MovieClip().pause();
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool AnimationReachedLabel(this GAFBaseClip movieClip, string label)
        {
            try
            {
                if (movieClip.isInitialized && movieClip.isLoaded)
                {
                    return movieClip.ReachedLabel(label);
                }
                else if(!movieClip.usePlaceholder)
                {
                    Debug.LogError("[MovieClipAnimatedObject] Problem with movieClip " + movieClip.asset.name);
                }
            }
            catch(Exception e)
            {
                Debug.LogError(e);
            }

            // Both unready clips and thrown exceptions fall through to true, so a caller polling
            // for the label stops waiting; the not-ready error is logged only when usePlaceholder
            // is false.
            return true;
        }

        public static bool AnimationIsComplete(this GAFBaseClip movieClip)
        {
            if (movieClip.isInitialized && movieClip.isLoaded)
            {
                return movieClip.ReachedLastFrame();
            }
            else
            {
                // Falls back to the GameObject name when no asset is assigned; in either branch
                // the result is true, so a completion wait ends.
                string clipName = (movieClip.asset == null) ? movieClip.name : movieClip.asset.name;
                if(!movieClip.usePlaceholder)
                {
                    Debug.LogError("[MovieClipAnimatedObject] Problem with movieClip " + clipName);
                }else
                {
                    Debug.LogError("[MovieClipAnimatedObject] Waiting for animation to complete while movie clip is not ready: " + clipName);
                }
                return true;
            }
        }
    }
}
