/*
 * Shares one generated mesh among all TintedSpriteRenderers with the same sprite, color and tint,
 * keyed by ParametersKey and reference counted. Renderers report key changes through
 * AssignReference, UpdateReference and ReleaseReference. When a mesh for the new key already
 * exists, it is handed over at once; otherwise the renderer is queued. ApplyPendingChanges, called
 * each LateUpdate by a hidden updater object, resolves the queue in one batch: it drops old
 * counts, recolors zero-count meshes of the same sprite or builds new ones, destroys meshes left
 * at zero, and assigns the results. Vertex colors carry the color and tangents carry the tint.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class TintedSpriteMeshManager
    {
        /// <summary>
        /// Live meshes by key. An entry whose referenceCount reaches zero stays until the next
        /// ApplyPendingChanges reuses or destroys it.
        /// </summary>
        private static Dictionary<TintedSpriteRenderer.ParametersKey, MeshReference> m_data;
        
        /// <summary>
        /// Renderers whose pendingKey has no mesh in m_data yet. Because it is a set, repeated
        /// changes within one frame queue an instance only once.
        /// </summary>
        private static HashSet<TintedSpriteRenderer> m_instancesPendingChange;
        /// <summary>
        /// Set when a count drops outside a batch, so ApplyPendingChanges still sweeps zero-count
        /// meshes on a frame with an empty queue.
        /// </summary>
        private static bool m_dirty;

        /// <summary>
        /// Groups the queued instances by pending key during one pass and counts how many want each
        /// key. It is cleared at the end of every batch.
        /// </summary>
        private static Dictionary<TintedSpriteRenderer.ParametersKey, RequestedMeshReference> m_requestedMeshReferences;
        private static RequestedMeshReference.Pool m_requestedMeshReferencePool;
        private static List<TintedSpriteRenderer.ParametersKey> m_obsoleteMeshReferences;

        /// <summary>
        /// Scratch lists reused by CreateMesh and ModifyMesh to build vertex data without
        /// allocating new arrays for each mesh.
        /// </summary>
        private static List<int> m_intPool;
        private static List<Vector3> m_vector3Pool;
        private static List<Color32> m_color32Pool;
        private static List<Vector4> m_vector4Pool;

        static TintedSpriteMeshManager()
        {
            m_data = new Dictionary<TintedSpriteRenderer.ParametersKey, MeshReference>();
            m_instancesPendingChange = new HashSet<TintedSpriteRenderer>();
            m_dirty = false;

            m_requestedMeshReferences = new Dictionary<TintedSpriteRenderer.ParametersKey, RequestedMeshReference>(1);
            m_requestedMeshReferencePool = new RequestedMeshReference.Pool();
            m_obsoleteMeshReferences = new List<TintedSpriteRenderer.ParametersKey>(1);

            m_intPool = new List<int>(64);
            m_vector3Pool = new List<Vector3>(64);
            m_color32Pool = new List<Color32>(64);
            m_vector4Pool = new List<Vector4>(64);

            // Called here so the renderer's shader property IDs are set before any SetTexture or
            // ClearTexture call. In the renderer, each such call comes after a call into this
            // class, which runs this constructor.
            TintedSpriteRenderer.InitShaderId();
        }

        /// <summary>
        /// Unity invokes this when the game starts. The object is hidden, not saved and survives
        /// scene loads, so one updater drives ApplyPendingChanges for the session.
        /// </summary>
        [RuntimeInitializeOnLoadMethod]
        private static void CreateGameObject()
        {
            var go = new GameObject("TintedSpriteMeshUpdater");
            go.AddComponent<TintedSpriteMeshUpdater>();
            go.hideFlags = HideFlags.None | HideFlags.NotEditable | HideFlags.HideInHierarchy | HideFlags.DontSave;
            GameObject.DontDestroyOnLoad(go);
        }

        public static void AssignReference(TintedSpriteRenderer instance)
        {
            MeshReference existingRef;
            // Used when the instance holds no mesh, so there is no old count to decrement.
            // Removing the instance from the queue cancels any earlier request that this key now
            // makes unneeded.
            if (m_data.TryGetValue(instance.pendingKey, out existingRef))
            {
                existingRef.referenceCount++;
                instance.Internal_UpdateMesh(existingRef.mesh);
                m_instancesPendingChange.Remove(instance);
            }
            else
            {
                m_instancesPendingChange.Add(instance);
            }
        }

        public static void UpdateReference(TintedSpriteRenderer instance)
        {
            var pendingKey = instance.pendingKey;
            var previousKey = instance.currentKey;

            // The key returned to the mesh already held, for example a color set and then restored
            // within one frame. Any queued request is dropped and counts stay unchanged.
            if (pendingKey.Equals(previousKey))
            {                
                m_instancesPendingChange.Remove(instance);
                return;
            }

            MeshReference existingRef;
            if (m_data.TryGetValue(pendingKey, out existingRef))
            {
                // The old mesh may now be at zero, and m_dirty makes the next ApplyPendingChanges
                // sweep it.
                m_data[previousKey].referenceCount--;
                m_dirty = true;

                existingRef.referenceCount++;
                instance.Internal_UpdateMesh(existingRef.mesh);
                m_instancesPendingChange.Remove(instance);
            }
            else
            {
                // The old mesh keeps its count for now. ApplyPendingChanges decrements it when it
                // serves the request.
                m_instancesPendingChange.Add(instance);
            }
        }

        public static void ReleaseReference(TintedSpriteRenderer instance)
        {
            MeshReference existingRef;
            // Looks up currentKey, the mesh actually held. Internal_UpdateMesh also copies
            // pendingKey into currentKey. Callers zero pendingKey.spriteHash first, so the
            // instance ends with spriteHash 0 and its next sprite goes through AssignReference.
            if (m_data.TryGetValue(instance.currentKey, out existingRef))
            {
                existingRef.referenceCount--;
                instance.Internal_UpdateMesh(null);
                m_dirty = true;
            }
            m_instancesPendingChange.Remove(instance);
        }

        public static void Cleanup()
        {
            m_requestedMeshReferencePool.Cleanup();
        }

        public static void ApplyPendingChanges()
        {
            var count = m_instancesPendingChange.Count;
            if (count > 0)
            {
                TintedSpriteRenderer.ParametersKey previousKey, pendingKey;
                MeshReference meshRef;
                RequestedMeshReference requestedRef;

                foreach (var instance in m_instancesPendingChange)
                {
                    previousKey = instance.currentKey;
                    pendingKey = instance.pendingKey;

                    // A spriteHash of 0 means the instance holds no mesh, so there is no count to
                    // give back.
                    if (previousKey.spriteHash != 0)
                    {
                        m_data[previousKey].referenceCount--;
                    }
                    
                    // Instances wanting the same key share one request, whose referenceCount
                    // becomes the count of the mesh built or reused for it. Example: three
                    // renderers switching to the same sprite and red color yield one request with
                    // count 3.
                    if (m_requestedMeshReferences.TryGetValue(pendingKey, out requestedRef))
                    {
                        requestedRef.referenceCount++;
                    }
                    else
                    {
                        // Pool entries are reused across passes, so Get sets the sprite and resets
                        // the count to 1.
                        requestedRef = m_requestedMeshReferencePool.Get(instance.sprite);
                        m_requestedMeshReferences.Add(pendingKey, requestedRef);
                    }
                }

                // The zero-count meshes now include those released by the loop above and any left
                // by earlier UpdateReference or ReleaseReference calls.
                foreach (var pair in m_data)
                {
                    if (pair.Value.referenceCount == 0)
                    {
                        m_obsoleteMeshReferences.Add(pair.Key);
                    }
                }

                var obsoleteCount = m_obsoleteMeshReferences.Count;
                if (obsoleteCount > 0)
                {
                    foreach (var pair in m_requestedMeshReferences)
                    {
                        var existing = false;

                        pendingKey = pair.Key;
                        requestedRef = pair.Value;

                        for (var i = obsoleteCount - 1; i >= 0; i--)
                        {
                            previousKey = m_obsoleteMeshReferences[i];
                            // Matches compares only sprite hashes, so a zero-count mesh of the
                            // same sprite is recolored and moved to the new key instead of being
                            // destroyed while another mesh is built. Example: one renderer with
                            // sprite A turns from white to red. (A, white) drops to 0, the request
                            // (A, red) matches it, and the same mesh gets red vertex colors and is
                            // stored under (A, red) with count 1.
                            if (previousKey.Matches(pendingKey))
                            {
                                //warning: we can reuse mesh even if color/tint differ. We just need to update it.
                                meshRef = m_data[previousKey];
                                meshRef.referenceCount = requestedRef.referenceCount;
                                ModifyMesh(meshRef.mesh, pendingKey.color, pendingKey.tint);
                                m_data.Remove(previousKey);
                                m_data.Add(pendingKey, meshRef);
                                m_obsoleteMeshReferences.RemoveAt(i);
                                // Limits the destroy loop below to obsolete meshes that no request
                                // took over.
                                obsoleteCount--;
                                existing = true;
                                break;
                            }
                        }

                        if (!existing)
                        {
                            var mesh = CreateMesh(requestedRef.sprite, pendingKey.color, pendingKey.tint);
                            meshRef = new MeshReference(mesh, requestedRef.referenceCount);
                            m_data.Add(pendingKey, meshRef);
                        }
                    }

                    // Obsolete meshes that were not reused are destroyed and removed from m_data.
                    for (var i = obsoleteCount - 1; i >= 0; i--)
                    {
                        DestroyMesh(m_data[m_obsoleteMeshReferences[i]].mesh);
                        m_data.Remove(m_obsoleteMeshReferences[i]);
                    }

                    m_obsoleteMeshReferences.Clear();
                }
                else
                {
                    // No zero-count mesh is available for reuse, so each requested key gets a new
                    // mesh.
                    foreach (var pair in m_requestedMeshReferences)
                    {
                        pendingKey = pair.Key;
                        requestedRef = pair.Value;

                        var mesh = CreateMesh(requestedRef.sprite, pendingKey.color, pendingKey.tint);
                        meshRef = new MeshReference(mesh, requestedRef.referenceCount);
                        m_data.Add(pendingKey, meshRef);
                    }
                }

                // Each queued key now has an entry in m_data. Internal_UpdateMesh also turns each
                // instance's pendingKey into its currentKey.
                foreach (var instance in m_instancesPendingChange)
                {
                    meshRef = m_data[instance.pendingKey];
                    instance.Internal_UpdateMesh(meshRef.mesh);
                }

                // Rewinding the pool frees its entries for the next pass without allocating. The
                // request map is cleared alongside it so that no entry survives into a pass where
                // the pooled object is handed out again.
                m_requestedMeshReferencePool.Reset();
                m_instancesPendingChange.Clear();
                m_requestedMeshReferences.Clear();
                // Every zero-count mesh was reused or destroyed above, so no separate sweep is
                // due.
                m_dirty = false;
            }
            else if (m_dirty)
            {
                foreach (var pair in m_data)
                {
                    if (pair.Value.referenceCount == 0)
                    {
                        m_obsoleteMeshReferences.Add(pair.Key);
                    }
                }

                var obsoleteCount = m_obsoleteMeshReferences.Count;
                if (obsoleteCount > 0)
                {
                    for (var i = obsoleteCount - 1; i >= 0; i--)
                    {
                        DestroyMesh(m_data[m_obsoleteMeshReferences[i]].mesh);
                        m_data.Remove(m_obsoleteMeshReferences[i]);
                    }
                    m_obsoleteMeshReferences.Clear();
                }

                m_dirty = false;
            }
        }

        private static void DestroyMesh(Mesh mesh)
        {
            // Object.Destroy is not allowed outside play mode, so cleanup in edit mode destroys
            // the mesh immediately.
            if (Application.isPlaying)
                Object.Destroy(mesh);
            else
                Object.DestroyImmediate(mesh);
        }

        private static Mesh CreateMesh(Sprite sprite, Color32 color, Vector4 tint)
        {
            // Sprite vertices are 2D and its triangle indices are ushort, so both are copied into
            // the scratch lists as the Vector3 and int values that Mesh accepts.
            var vertices = sprite.vertices;
            var vertexCount = vertices.Length;
            
            var triangles = sprite.triangles;
            var triangleCount = triangles.Length;

            // Clearing keeps the list's storage. Capacity is raised only when a sprite has more
            // vertices or indices than any earlier one.
            m_vector3Pool.Clear();
            if (m_vector3Pool.Capacity < vertexCount)
                m_vector3Pool.Capacity = vertexCount;

            m_intPool.Clear();
            if (m_intPool.Capacity < triangleCount)
                m_intPool.Capacity = triangleCount;

            m_color32Pool.Clear();
            if (m_color32Pool.Capacity < vertexCount)
                m_color32Pool.Capacity = vertexCount;

            m_vector4Pool.Clear();
            if (m_vector4Pool.Capacity < vertexCount)
                m_vector4Pool.Capacity = vertexCount;

            for (var i = 0; i < vertexCount; i++)
            {
                var vertice = vertices[i];
                m_vector3Pool.Add(new Vector3(vertice.x, vertice.y, 0f));
                // Every vertex gets the same color and tint, and the tint is stored in the tangent
                // channel.
                m_color32Pool.Add(color);
                m_vector4Pool.Add(tint);
            }

            for (var i = 0; i < triangleCount; i++)
            {
                m_intPool.Add(triangles[i]);
            }

            var mesh = new Mesh();
            // Marked dynamic because ModifyMesh may later rewrite its colors and tangents in
            // place.
            mesh.MarkDynamic();
            mesh.SetVertices(m_vector3Pool);
            mesh.SetTriangles(m_intPool, 0);
            mesh.uv = sprite.uv;
            mesh.SetColors(m_color32Pool);
            mesh.SetTangents(m_vector4Pool);
            // Generated meshes are runtime data and are kept out of saved scenes and builds.
            mesh.hideFlags = HideFlags.DontSaveInEditor | HideFlags.DontSaveInBuild;
            return mesh;
        }

        /// <summary>
        /// Rewrites only colors and tangents while positions, indices and UVs stay. This holds
        /// because reuse only happens between keys with the same sprite hash.
        /// </summary>
        private static void ModifyMesh(Mesh source, Color32 color, Vector4 tint)
        {
            var vertexCount = source.vertexCount;
            
            m_color32Pool.Clear();
            if (m_color32Pool.Capacity < vertexCount)
                m_color32Pool.Capacity = vertexCount;

            m_vector4Pool.Clear();
            if (m_vector4Pool.Capacity < vertexCount)
                m_vector4Pool.Capacity = vertexCount;

            for (var i = 0; i < vertexCount; i++)
            {
                m_color32Pool.Add(color);
                m_vector4Pool.Add(tint);
            }

            source.SetColors(m_color32Pool);
            source.SetTangents(m_vector4Pool);
        }

        /// <summary>
        /// Clones source with new colors and tangents and leaves source unchanged.
        /// </summary>
        private static Mesh CopyMesh(Mesh source, Color32 color, Vector4 tint)
        {
            var vertexCount = source.vertexCount;

            m_color32Pool.Clear();
            if (m_color32Pool.Capacity < vertexCount)
                m_color32Pool.Capacity = vertexCount;

            m_vector4Pool.Clear();
            if (m_vector4Pool.Capacity < vertexCount)
                m_vector4Pool.Capacity = vertexCount;

            for (var i = 0; i < vertexCount; i++)
            {
                m_color32Pool.Add(color);
                m_vector4Pool.Add(tint);
            }

            var copy = Object.Instantiate<Mesh>(source);
            copy.SetColors(m_color32Pool);
            copy.SetTangents(m_vector4Pool);
            copy.hideFlags = HideFlags.DontSaveInEditor | HideFlags.DontSaveInBuild;
            return copy;
        }

        /// <summary>
        /// A request for one pending key during a single ApplyPendingChanges pass: the sprite to
        /// build from and how many queued instances want it.
        /// </summary>
        private class RequestedMeshReference
        {
            public Sprite sprite;
            public int referenceCount = 1;

            public RequestedMeshReference()
            {
            }

            public RequestedMeshReference(Sprite s)
            {
                sprite = s;
            }

            /// <summary>
            /// Grows by doubling and hands out entries by index. m_pointer counts the entries given
            /// out since the last Reset, and Count stays equal to Capacity.
            /// </summary>
            public class Pool : List<RequestedMeshReference>
            {
                private int m_pointer;

                /// <summary>
                /// Capacity 1, so the pool starts with a single entry.
                /// </summary>
                public Pool()
                    : base(1)
                {
                    var count = Capacity;
                    for (var i = 0; i < count; ++i)
                    {
                        Add(new RequestedMeshReference());
                    }
                }

                public RequestedMeshReference Get(Sprite sprite)
                {
                    var count = Capacity;
                    // Out of entries, so capacity doubles and the new slots are filled. Example:
                    // with capacity 2 and pointer 2, capacity becomes 4 and new entries are added
                    // at indices 2 and 3.
                    if (m_pointer == count)
                    {
                        count = count << 1;
                        Capacity = Capacity << 1;
                        for (var i = m_pointer; i < count; ++i)
                        {
                            Add(new RequestedMeshReference());
                        }
                    }

                    var requestedMeshReference = this[m_pointer++];
                    requestedMeshReference.sprite = sprite;
                    requestedMeshReference.referenceCount = 1;

                    return requestedMeshReference;
                }

                public void Reset()
                {
                    m_pointer = 0;
                }

                /// <summary>
                /// Clears the sprite references held by pooled entries so they do not keep sprites
                /// referenced between passes.
                /// </summary>
                public void Cleanup()
                {
                    var count = Count;
                    for (var i = 0; i < count; ++i)
                    {
                        this[i].sprite = null;
                    }
                }
            }
        }

        /// <summary>
        /// A live mesh and the number of renderers that currently have it assigned.
        /// </summary>
        private class MeshReference
        {
            public Mesh mesh;
            public int referenceCount;

            public MeshReference(Mesh m)
            {
                mesh = m;
                referenceCount = 1;
            }

            public MeshReference(Mesh m, int refCount)
            {
                mesh = m;
                referenceCount = refCount;
            }
        }
    }
}
