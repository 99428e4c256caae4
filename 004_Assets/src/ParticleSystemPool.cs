/*
 * A ComponentPool for ParticleSystems that takes finished effects back lazily. Each getFreeItem
 * first scans the busy systems, drops destroyed ones and releases ones no longer playing, so
 * callers need not release effects themselves.
 */
using UnityEngine;

public class ParticleSystemPool : ComponentPool<ParticleSystem>
{
    public ParticleSystemPool( string name, ParticleSystem prefabToInstanciate) : base(name, prefabToInstanciate)
    {

    }

    public override ParticleSystem getFreeItem(out bool reused)
    {
        checkForStoppedOrDestroyed();
        return base.getFreeItem(out reused);
    }

    private void checkForStoppedOrDestroyed()
    {
        // Runs backwards because entries are removed during the scan.
        for( int i= m_busyList.Count -1; i >= 0; i--)
        {
            // Unity's overloaded equality makes a destroyed component compare equal to null.
            if( m_busyList[i] == null)
            {
                m_busyList.RemoveAt(i);
            }
            else if(!m_busyList[i].isPlaying)
            {
                releaseItem(m_busyList[i]);
            }
        }
    }
}
