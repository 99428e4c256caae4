using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pelnerix.Framework.Helpers.Extensions
{
    /// <summary>
    /// Curves sampled together as one vector or one rotation. Transform lays each value over a base
    /// that moves from start (t = 0) to end (t = 1): the rebuilt curves keep the key times of the
    /// originals, and their tangents follow the rebuilt values.
    /// </summary>
    public static class AnimationCurveExtension
    {
        private const float TangentStep = 0.001f;

        public class Vector3Curve
        {
            public AnimationCurve X { get; private set; }
            public AnimationCurve Y { get; private set; }
            public AnimationCurve Z { get; private set; }

            public Vector3Curve(AnimationCurve x, AnimationCurve y, AnimationCurve z)
            {
                X = x;
                Y = y;
                Z = z;
            }

            /// <summary>
            /// combine gets the base (start to end) and the curves' own value at each time.
            /// </summary>
            public void Transform(Vector3 start, Vector3 end, Func<Vector3, Vector3, Vector3> combine)
            {
                AnimationCurve x = X, y = Y, z = Z;
                Func<float, Vector3> value = t => combine(Vector3.Lerp(start, end, t), new Vector3(x.Evaluate(t), y.Evaluate(t), z.Evaluate(t)));
                List<float> times = KeyTimes(x, y, z);
                X = Rebuild(times, t => value(t).x);
                Y = Rebuild(times, t => value(t).y);
                Z = Rebuild(times, t => value(t).z);
            }
        }

        public class QuaternionCurve
        {
            public AnimationCurve X { get; private set; }
            public AnimationCurve Y { get; private set; }
            public AnimationCurve Z { get; private set; }
            public AnimationCurve W { get; private set; }

            public QuaternionCurve(AnimationCurve x, AnimationCurve y, AnimationCurve z, AnimationCurve w)
            {
                X = x;
                Y = y;
                Z = z;
                W = w;
            }

            /// <summary>
            /// The curves' rotation is applied after the base rotation, which goes from start to end.
            /// </summary>
            public void Transform(Quaternion start, Quaternion end)
            {
                AnimationCurve x = X, y = Y, z = Z, w = W;
                Func<float, Quaternion> value = t => Quaternion.Slerp(start, end, t) * new Quaternion(x.Evaluate(t), y.Evaluate(t), z.Evaluate(t), w.Evaluate(t));
                List<float> times = KeyTimes(x, y, z, w);
                X = Rebuild(times, t => value(t).x);
                Y = Rebuild(times, t => value(t).y);
                Z = Rebuild(times, t => value(t).z);
                W = Rebuild(times, t => value(t).w);
            }
        }

        /// <summary>
        /// Every key time of the curves, once each and in order; 0 and 1 when none has a key.
        /// </summary>
        private static List<float> KeyTimes(params AnimationCurve[] curves)
        {
            var times = new SortedSet<float>();
            foreach (AnimationCurve curve in curves)
            {
                foreach (Keyframe key in curve.keys)
                {
                    times.Add(key.time);
                }
            }
            if (times.Count == 0)
            {
                times.Add(0f);
                times.Add(1f);
            }
            return new List<float>(times);
        }

        private static AnimationCurve Rebuild(List<float> times, Func<float, float> value)
        {
            var keys = new Keyframe[times.Count];
            for (int i = 0; i < keys.Length; i++)
            {
                float t = times[i];
                float v = value(t);
                float inTangent = (v - value(t - TangentStep)) / TangentStep;
                float outTangent = (value(t + TangentStep) - v) / TangentStep;
                keys[i] = new Keyframe(t, v, inTangent, outTangent);
            }
            return new AnimationCurve(keys);
        }
    }
}
