// Stand-in for the FMOD Studio low-level C# wrapper and its old Unity integration (FMOD_StudioSystem, FMODAsset,
// FMOD_Listener, FMOD.Studio.UnityUtil). There is no sound engine: banks "load" at once from any bytes, events are inert
// instances that keep their parameters and playback state (start -> PLAYING, stop -> STOPPED with the STOPPED callback);
// calls answer RESULT.OK. Values are passed by ref/out the way the client calls them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FMOD
{
    public enum RESULT
    {
        OK, ERR_BADCOMMAND, ERR_CHANNEL_ALLOC, ERR_CHANNEL_STOLEN, ERR_DMA, ERR_DSP_CONNECTION, ERR_DSP_DONTPROCESS, ERR_DSP_FORMAT,
        ERR_DSP_INUSE, ERR_DSP_NOTFOUND, ERR_DSP_RESERVED, ERR_DSP_SILENCE, ERR_DSP_TYPE, ERR_FILE_BAD, ERR_FILE_COULDNOTSEEK,
        ERR_FILE_DISKEJECTED, ERR_FILE_EOF, ERR_FILE_ENDOFDATA, ERR_FILE_NOTFOUND, ERR_FORMAT, ERR_HEADER_MISMATCH, ERR_HTTP,
        ERR_HTTP_ACCESS, ERR_HTTP_PROXY_AUTH, ERR_HTTP_SERVER_ERROR, ERR_HTTP_TIMEOUT, ERR_INITIALIZATION, ERR_INITIALIZED,
        ERR_INTERNAL, ERR_INVALID_FLOAT, ERR_INVALID_HANDLE, ERR_INVALID_PARAM, ERR_INVALID_POSITION, ERR_INVALID_SPEAKER,
        ERR_INVALID_SYNCPOINT, ERR_INVALID_THREAD, ERR_INVALID_VECTOR, ERR_MAXAUDIBLE, ERR_MEMORY, ERR_MEMORY_CANTPOINT,
        ERR_NEEDS3D, ERR_NEEDSHARDWARE, ERR_NET_CONNECT, ERR_NET_SOCKET_ERROR, ERR_NET_URL, ERR_NET_WOULD_BLOCK, ERR_NOTREADY,
        ERR_OUTPUT_ALLOCATED, ERR_OUTPUT_CREATEBUFFER, ERR_OUTPUT_DRIVERCALL, ERR_OUTPUT_FORMAT, ERR_OUTPUT_INIT,
        ERR_OUTPUT_NODRIVERS, ERR_PLUGIN, ERR_PLUGIN_MISSING, ERR_PLUGIN_RESOURCE, ERR_PLUGIN_VERSION, ERR_RECORD,
        ERR_REVERB_CHANNELGROUP, ERR_REVERB_INSTANCE, ERR_SUBSOUNDS, ERR_SUBSOUND_ALLOCATED, ERR_SUBSOUND_CANTMOVE,
        ERR_TAGNOTFOUND, ERR_TOOMANYCHANNELS, ERR_TRUNCATED, ERR_UNIMPLEMENTED, ERR_UNINITIALIZED, ERR_UNSUPPORTED, ERR_VERSION,
        ERR_EVENT_ALREADY_LOADED, ERR_EVENT_LIVEUPDATE_BUSY, ERR_EVENT_LIVEUPDATE_MISMATCH, ERR_EVENT_LIVEUPDATE_TIMEOUT,
        ERR_EVENT_NOTFOUND, ERR_STUDIO_UNINITIALIZED, ERR_STUDIO_NOT_LOADED, ERR_INVALID_STRING, ERR_ALREADY_LOCKED, ERR_NOT_LOCKED,
        ERR_RECORD_DISCONNECTED, ERR_TOOMANYSAMPLES
    }

    public static class Error
    {
        public static string String(RESULT errcode) { return errcode == RESULT.OK ? "No errors." : errcode.ToString(); }
    }

    public struct VECTOR { public float x, y, z; }

    public class HandleBase
    {
        protected HandleBase() { }
        /// <summary>
        /// Every handle reports valid in this stub, even one that was never created or has been
        /// released; FMOD's wrapper tests the native handle pointer here.
        /// </summary>
        public bool isValid() { return true; }
    }

    public class ChannelGroup : HandleBase
    {
        float m_volume = 1f;
        bool m_mute;
        public RESULT getVolume(out float volume) { volume = m_volume; return RESULT.OK; }
        public RESULT setVolume(float volume) { m_volume = volume; return RESULT.OK; }
        public RESULT getMute(out bool mute) { mute = m_mute; return RESULT.OK; }
        public RESULT setMute(bool mute) { m_mute = mute; return RESULT.OK; }
    }

    public class System : HandleBase
    {
        readonly ChannelGroup m_master = new ChannelGroup();
        public RESULT getMasterChannelGroup(ref ChannelGroup channelgroup) { channelgroup = m_master; return RESULT.OK; }
        public RESULT update() { return RESULT.OK; }
    }
}

namespace FMOD.Studio
{
    public enum LOADING_STATE { UNLOADING, UNLOADED, LOADING, LOADED, ERROR }
    public enum PLAYBACK_STATE { PLAYING, SUSTAINING, STOPPED, STARTING, STOPPING }
    public enum STOP_MODE { ALLOWFADEOUT, IMMEDIATE }
    [Flags] public enum LOAD_BANK_FLAGS : uint { NORMAL = 0, NONBLOCKING = 1, DECOMPRESS_SAMPLES = 2 }
    [Flags] public enum INITFLAGS : uint { NORMAL = 0, LIVEUPDATE = 1, ALLOW_MISSING_PLUGINS = 2, SYNCHRONOUS_UPDATE = 4 }

    [Flags]
    public enum EVENT_CALLBACK_TYPE : uint
    {
        CREATED = 0x1, DESTROYED = 0x2, STARTING = 0x4, STARTED = 0x8, RESTARTED = 0x10, STOPPED = 0x20, START_FAILED = 0x40,
        CREATE_PROGRAMMER_SOUND = 0x80, DESTROY_PROGRAMMER_SOUND = 0x100, PLUGIN_CREATED = 0x200, PLUGIN_DESTROYED = 0x400,
        TIMELINE_MARKER = 0x800, TIMELINE_BEAT = 0x1000, SOUND_PLAYED = 0x2000, SOUND_STOPPED = 0x4000, ALL = 0xFFFFFFFF
    }

    public enum PARAMETER_TYPE { GAME_CONTROLLED, AUTOMATIC_DISTANCE, AUTOMATIC_EVENT_CONE_ANGLE, AUTOMATIC_EVENT_ORIENTATION, AUTOMATIC_DIRECTION, AUTOMATIC_ELEVATION, AUTOMATIC_LISTENER_ORIENTATION }

    public delegate RESULT EVENT_CALLBACK(EVENT_CALLBACK_TYPE type, IntPtr eventInstance, IntPtr parameters);

    public struct ATTRIBUTES_3D
    {
        public VECTOR position;
        public VECTOR velocity;
        public VECTOR forward;
        public VECTOR up;
    }

    public struct PARAMETER_DESCRIPTION
    {
        public string name;
        public int index;
        public float minimum;
        public float maximum;
        public float defaultvalue;
        public PARAMETER_TYPE type;
    }

    public class ParameterInstance : HandleBase
    {
        internal PARAMETER_DESCRIPTION m_description;
        internal float m_value;
        public RESULT getDescription(ref PARAMETER_DESCRIPTION description) { description = m_description; return RESULT.OK; }
        public RESULT getDescription(out PARAMETER_DESCRIPTION description, int unused = 0) { description = m_description; return RESULT.OK; }
        public RESULT getValue(out float value) { value = m_value; return RESULT.OK; }
        public RESULT setValue(float value) { m_value = value; return RESULT.OK; }
    }

    public class EventInstance : HandleBase
    {
        readonly List<ParameterInstance> m_parameters = new List<ParameterInstance>();
        readonly EventDescription m_description;
        PLAYBACK_STATE m_state = PLAYBACK_STATE.STOPPED;
        EVENT_CALLBACK m_callback;
        EVENT_CALLBACK_TYPE m_callbackMask;
        ATTRIBUTES_3D m_attributes;
        float m_volume = 1f, m_pitch = 1f;
        bool m_paused;
        internal bool m_released;

        internal EventInstance(EventDescription description) { m_description = description; }

        /// <summary>Declares a parameter of this event (what the bank would define).</summary>
        public void AddParameter(string name, float minimum = 0f, float maximum = 1f)
        {
            // Instances start with no parameters here, so name and index lookups fail until the
            // caller declares them; in FMOD each instance gets the parameters its event defines.
            m_parameters.Add(new ParameterInstance { m_description = new PARAMETER_DESCRIPTION { name = name, index = m_parameters.Count, minimum = minimum, maximum = maximum } });
        }

        public RESULT getDescription(out EventDescription description) { description = m_description; return RESULT.OK; }
        /// <summary>
        /// Playback becomes PLAYING at once and the STARTED callback runs synchronously inside
        /// start(); FMOD passes through STARTING and raises its callbacks during a later studio
        /// update.
        /// </summary>
        public RESULT start() { m_state = PLAYBACK_STATE.PLAYING; Raise(EVENT_CALLBACK_TYPE.STARTED); return RESULT.OK; }

        /// <summary>
        /// The mode is ignored: both modes go straight to STOPPED here, while FMOD's ALLOWFADEOUT
        /// passes through STOPPING as the fade plays.
        /// </summary>
        public RESULT stop(STOP_MODE mode)
        {
            if (m_state == PLAYBACK_STATE.STOPPED) return RESULT.OK;
            m_state = PLAYBACK_STATE.STOPPED;
            Raise(EVENT_CALLBACK_TYPE.STOPPED);
            return RESULT.OK;
        }

        /// <summary>
        /// The instance leaves its description's list at once, even while PLAYING; FMOD frees a
        /// released instance only after it has stopped.
        /// </summary>
        public RESULT release() { m_released = true; m_description.Forget(this); return RESULT.OK; }
        public RESULT getPlaybackState(out PLAYBACK_STATE state) { state = m_state; return RESULT.OK; }
        public RESULT getPaused(out bool paused) { paused = m_paused; return RESULT.OK; }
        public RESULT setPaused(bool paused) { m_paused = paused; return RESULT.OK; }
        public RESULT getVolume(out float volume) { volume = m_volume; return RESULT.OK; }
        public RESULT setVolume(float volume) { m_volume = volume; return RESULT.OK; }
        public RESULT getPitch(out float pitch) { pitch = m_pitch; return RESULT.OK; }
        public RESULT setPitch(float pitch) { m_pitch = pitch; return RESULT.OK; }
        public RESULT get3DAttributes(out ATTRIBUTES_3D attributes) { attributes = m_attributes; return RESULT.OK; }
        public RESULT set3DAttributes(ATTRIBUTES_3D attributes) { m_attributes = attributes; return RESULT.OK; }
        public RESULT getParameterCount(out int count) { count = m_parameters.Count; return RESULT.OK; }

        public RESULT getParameterByIndex(int index, ref ParameterInstance instance)
        {
            if (index < 0 || index >= m_parameters.Count) return RESULT.ERR_INVALID_PARAM;
            instance = m_parameters[index];
            return RESULT.OK;
        }

        public RESULT getParameter(string name, out ParameterInstance instance)
        {
            instance = m_parameters.Find(p => p.m_description.name == name);
            return instance == null ? RESULT.ERR_EVENT_NOTFOUND : RESULT.OK;
        }

        public RESULT setParameterValue(string name, float value)
        {
            var p = m_parameters.Find(x => x.m_description.name == name);
            if (p == null) return RESULT.ERR_EVENT_NOTFOUND;
            p.m_value = value;
            return RESULT.OK;
        }

        public RESULT getParameterValue(string name, out float value)
        {
            var p = m_parameters.Find(x => x.m_description.name == name);
            value = p == null ? 0f : p.m_value;
            return p == null ? RESULT.ERR_EVENT_NOTFOUND : RESULT.OK;
        }

        public RESULT setParameterValueByIndex(int index, float value)
        {
            if (index < 0 || index >= m_parameters.Count) return RESULT.ERR_INVALID_PARAM;
            m_parameters[index].m_value = value;
            return RESULT.OK;
        }

        public RESULT getParameterValueByIndex(int index, out float value)
        {
            value = index >= 0 && index < m_parameters.Count ? m_parameters[index].m_value : 0f;
            return index >= 0 && index < m_parameters.Count ? RESULT.OK : RESULT.ERR_INVALID_PARAM;
        }

        public RESULT setCallback(EVENT_CALLBACK callback, EVENT_CALLBACK_TYPE callbackmask = EVENT_CALLBACK_TYPE.ALL)
        {
            m_callback = callback; m_callbackMask = callbackmask;
            return RESULT.OK;
        }

        public RESULT triggerCue() { return RESULT.OK; }

        void Raise(EVENT_CALLBACK_TYPE type)
        {
            var cb = m_callback;
            if (cb != null && (m_callbackMask & type) != 0) cb(type, IntPtr.Zero, IntPtr.Zero);
        }
    }

    public class EventDescription : HandleBase
    {
        readonly List<EventInstance> m_instances = new List<EventInstance>();
        internal string m_path;
        internal Guid m_id;

        public RESULT getPath(out string path) { path = m_path; return RESULT.OK; }
        public RESULT getID(out Guid id) { id = m_id; return RESULT.OK; }
        /// <summary>
        /// These answers are fixed: every event reports one-shot and 2D here, while FMOD reads both
        /// from the event's data.
        /// </summary>
        public RESULT isOneshot(out bool oneshot) { oneshot = true; return RESULT.OK; }
        public RESULT is3D(out bool is3D) { is3D = false; return RESULT.OK; }
        public RESULT createInstance(out EventInstance instance) { instance = new EventInstance(this); m_instances.Add(instance); return RESULT.OK; }
        public RESULT getInstanceCount(out int count) { count = m_instances.Count; return RESULT.OK; }
        public RESULT getInstanceList(out EventInstance[] array) { array = m_instances.ToArray(); return RESULT.OK; }
        public RESULT releaseAllInstances() { foreach (var i in m_instances.ToArray()) i.release(); return RESULT.OK; }
        public RESULT loadSampleData() { return RESULT.OK; }
        internal void Forget(EventInstance i) { m_instances.Remove(i); }
    }

    public class Bank : HandleBase
    {
        internal Guid m_id = Guid.NewGuid();
        internal LOADING_STATE m_state = LOADING_STATE.LOADED;
        internal System m_system;

        public RESULT getID(ref Guid id) { id = m_id; return RESULT.OK; }
        public RESULT getID(out Guid id, int unused = 0) { id = m_id; return RESULT.OK; }
        public RESULT getLoadingState(ref LOADING_STATE state) { state = m_state; return RESULT.OK; }
        public RESULT getLoadingState(out LOADING_STATE state, int unused = 0) { state = m_state; return RESULT.OK; }
        public RESULT getSampleLoadingState(out LOADING_STATE state) { state = m_state; return RESULT.OK; }
        public RESULT loadSampleData() { return RESULT.OK; }
        public RESULT unloadSampleData() { return RESULT.OK; }

        public RESULT unload()
        {
            if (m_state == LOADING_STATE.UNLOADED) return RESULT.ERR_INVALID_HANDLE;
            m_state = LOADING_STATE.UNLOADED;
            if (m_system != null) m_system.Unloaded(this);
            return RESULT.OK;
        }
    }

    public class Bus : HandleBase
    {
        float m_fader = 1f;
        bool m_mute, m_paused;
        public RESULT getFaderLevel(out float volume) { volume = m_fader; return RESULT.OK; }
        public RESULT setFaderLevel(float volume) { m_fader = volume; return RESULT.OK; }
        public RESULT getVolume(out float volume) { volume = m_fader; return RESULT.OK; }
        public RESULT setVolume(float volume) { m_fader = volume; return RESULT.OK; }
        public RESULT getMute(out bool mute) { mute = m_mute; return RESULT.OK; }
        public RESULT setMute(bool mute) { m_mute = mute; return RESULT.OK; }
        public RESULT getPaused(out bool paused) { paused = m_paused; return RESULT.OK; }
        public RESULT setPaused(bool paused) { m_paused = paused; return RESULT.OK; }
        /// <summary>
        /// Nothing is stopped here; FMOD stops the events routed through this bus.
        /// </summary>
        public RESULT stopAllEvents(STOP_MODE mode) { return RESULT.OK; }
    }

    public class VCA : HandleBase
    {
        float m_fader = 1f;
        public RESULT getFaderLevel(out float volume) { volume = m_fader; return RESULT.OK; }
        public RESULT setFaderLevel(float volume) { m_fader = volume; return RESULT.OK; }
    }

    /// <summary>The studio system: banks by id, events and buses by path (created on first use), one listener.</summary>
    public class System : HandleBase
    {
        readonly Dictionary<Guid, Bank> m_banks = new Dictionary<Guid, Bank>();
        readonly Dictionary<string, EventDescription> m_events = new Dictionary<string, EventDescription>();
        readonly Dictionary<string, Bus> m_buses = new Dictionary<string, Bus>();
        readonly Dictionary<string, VCA> m_vcas = new Dictionary<string, VCA>();
        readonly FMOD.System m_lowLevel = new FMOD.System();
        ATTRIBUTES_3D m_listener;

        public static RESULT create(out System studiosystem) { studiosystem = new System(); return RESULT.OK; }
        public RESULT initialize(int maxchannels, INITFLAGS studioFlags, FMOD.INITFLAGS flags, IntPtr extradriverdata) { return RESULT.OK; }
        public RESULT release() { return RESULT.OK; }
        public RESULT update() { return RESULT.OK; }

        public RESULT getLowLevelSystem(ref FMOD.System system) { system = m_lowLevel; return RESULT.OK; }
        public RESULT getLowLevelSystem(out FMOD.System system, int unused = 0) { system = m_lowLevel; return RESULT.OK; }

        /// <summary>Any bytes make a bank (there is no sound data to read).</summary>
        public RESULT loadBankMemory(byte[] buffer, LOAD_BANK_FLAGS flags, ref Bank bank)
        {
            // Any non-null buffer gives a new LOADED bank with a fresh random ID, so loading the
            // same data twice yields two banks; FMOD reads the ID from the bank data and refuses a
            // bank that is already loaded.
            if (buffer == null) return RESULT.ERR_INVALID_PARAM;
            bank = new Bank { m_system = this };
            m_banks[bank.m_id] = bank;
            return RESULT.OK;
        }

        public RESULT loadBankMemory(byte[] buffer, LOAD_BANK_FLAGS flags, out Bank bank, int unused = 0)
        {
            bank = null;
            return loadBankMemory(buffer, flags, ref bank);
        }

        public RESULT loadBankFile(string path, LOAD_BANK_FLAGS flags, out Bank bank)
        {
            bank = null;
            if (!global::System.IO.File.Exists(path)) return RESULT.ERR_FILE_NOTFOUND;
            return loadBankMemory(new byte[0], flags, ref bank);
        }

        internal void Unloaded(Bank bank) { m_banks.Remove(bank.m_id); }

        public RESULT getBankByID(Guid id, out Bank bank)
        {
            if (m_banks.TryGetValue(id, out bank)) return RESULT.OK;
            return RESULT.ERR_EVENT_NOTFOUND;
        }

        public RESULT getBankList(out Bank[] array) { array = new List<Bank>(m_banks.Values).ToArray(); return RESULT.OK; }

        public RESULT getEvent(string path, out EventDescription _event)
        {
            if (string.IsNullOrEmpty(path)) { _event = null; return RESULT.ERR_EVENT_NOTFOUND; }
            // Any non-empty path or braced GUID string gets a new description on first lookup, so
            // a misspelt path still yields playable events; FMOD answers ERR_EVENT_NOTFOUND for
            // events not in a loaded bank.
            if (!m_events.TryGetValue(path, out _event)) { _event = new EventDescription { m_path = path }; m_events[path] = _event; }
            return RESULT.OK;
        }

        public RESULT getEventByID(Guid id, out EventDescription _event) { return getEvent("{" + id + "}", out _event); }

        public RESULT getBus(string path, out Bus bus)
        {
            // An unknown path, null included, still yields a bus here; FMOD returns an error for a
            // bus that no loaded bank defines.
            if (!m_buses.TryGetValue(path ?? string.Empty, out bus)) { bus = new Bus(); m_buses[path ?? string.Empty] = bus; }
            return RESULT.OK;
        }

        public RESULT getVCA(string path, out VCA vca)
        {
            if (!m_vcas.TryGetValue(path ?? string.Empty, out vca)) { vca = new VCA(); m_vcas[path ?? string.Empty] = vca; }
            return RESULT.OK;
        }

        public RESULT getListenerAttributes(int listener, ref ATTRIBUTES_3D attributes) { attributes = m_listener; return RESULT.OK; }
        public RESULT getListenerAttributes(int listener, out ATTRIBUTES_3D attributes, int unused = 0) { attributes = m_listener; return RESULT.OK; }
        public RESULT setListenerAttributes(int listener, ATTRIBUTES_3D attributes) { m_listener = attributes; return RESULT.OK; }
    }

    public static class UnityUtil
    {
        public static VECTOR toFMODVector(this Vector3 vec) { return new VECTOR { x = vec.x, y = vec.y, z = vec.z }; }

        public static ATTRIBUTES_3D to3DAttributes(this Vector3 pos)
        {
            return new ATTRIBUTES_3D { position = pos.toFMODVector(), forward = Vector3.forward.toFMODVector(), up = Vector3.up.toFMODVector() };
        }

        public static ATTRIBUTES_3D to3DAttributes(GameObject go) { return to3DAttributes(go.transform.position); }
        public static ATTRIBUTES_3D to3DAttributes(Transform transform) { return to3DAttributes(transform.position); }
        public static void Log(string msg) { Debug.Log(msg); }
        public static void LogWarning(string msg) { Debug.LogWarning(msg); }
        public static void LogError(string msg) { Debug.LogError(msg); }
        public static bool ERRCHECK(RESULT result) { if (result != RESULT.OK) Debug.LogWarning("FMOD Error (" + result + "): " + Error.String(result)); return result == RESULT.OK; }
    }
}

namespace FMOD
{
    [Flags] public enum INITFLAGS : uint { NORMAL = 0 }
}

/// <summary>An FMOD event reference (asset made by the integration): its GUID and path.</summary>
public class FMODAsset : ScriptableObject
{
    public string path;
    public string id;
}

/// <summary>Keeps the studio system's listener on this object's position each frame.</summary>
public class FMOD_Listener : MonoBehaviour
{
    public string[] pluginPaths = new string[0];

    void Update()
    {
        var sys = FMOD_StudioSystem.instance.System;
        if (sys != null) sys.setListenerAttributes(0, FMOD.Studio.UnityUtil.to3DAttributes(transform.position));
    }
}

/// <summary>The integration's singleton: the studio system and event lookup by asset, path or GUID.</summary>
public class FMOD_StudioSystem : MonoBehaviour
{
    static FMOD_StudioSystem s_instance;
    FMOD.Studio.System m_system;

    public static FMOD_StudioSystem instance
    {
        get
        {
            if (s_instance == null)
            {
                var go = new GameObject("FMOD_StudioSystem");
                s_instance = go.AddComponent<FMOD_StudioSystem>();
                DontDestroyOnLoad(go);
            }
            return s_instance;
        }
    }

    public bool isInitialized { get { return System != null; } }

    public FMOD.Studio.System System
    {
        get { if (m_system == null) FMOD.Studio.System.create(out m_system); return m_system; }
    }

    public FMOD.Studio.EventInstance GetEvent(FMODAsset asset)
    {
        if (asset == null) return null;
        return GetEvent(!string.IsNullOrEmpty(asset.id) ? asset.id : asset.path);
    }

    /// <summary>path ("event:/...", "snapshot:/...") or GUID ("{...}"); null when empty.</summary>
    public FMOD.Studio.EventInstance GetEvent(string path)
    {
        if (string.IsNullOrEmpty(path)) return null;
        FMOD.Studio.EventDescription desc;
        if (System.getEvent(path, out desc) != FMOD.RESULT.OK) return null;
        FMOD.Studio.EventInstance instance;
        desc.createInstance(out instance);
        return instance;
    }

    public void PlayOneShot(FMODAsset asset, Vector3 position) { PlayOneShot(asset == null ? null : asset.path, position); }

    public void PlayOneShot(string path, Vector3 position)
    {
        var i = GetEvent(path);
        if (i == null) return;
        i.set3DAttributes(FMOD.Studio.UnityUtil.to3DAttributes(position));
        i.start();
        i.release();
    }

    void OnDestroy() { if (s_instance == this) s_instance = null; }
}
