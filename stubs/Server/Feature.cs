// Stand-in server (not the game's servers): one part of what a service answers, a file a feature. The game service
// takes every GameFeature class of this assembly, the chat service every ChatFeature class.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public abstract class Feature
    {
        public Settings Settings { get; private set; }
        public SpinService Service { get; private set; }

        /// <summary>A message of a logged-in session; false when it is not this feature's.</summary>
        public virtual bool Handle(Session session, IMessageLite message)
        {
            return false;
        }

        /// <summary>A logged-in session's connection has ended.</summary>
        public virtual void Closed(Session session)
        {
        }

        /// <summary>All the service's features exist: one may join another's events.</summary>
        public virtual void Ready()
        {
        }

        /// <summary>The session on this service of the account with that nickname (in any case), if it is connected.</summary>
        protected Session Online(string nickName)
        {
            return Service.Sessions.FirstOrDefault(s => s.Account != null && s.Account.IsNamed(nickName));
        }

        /// <summary>One instance of each feature class of that kind, in the order of their names.</summary>
        internal static List<T> All<T>(SpinService service, Settings settings) where T : Feature
        {
            var features = typeof(T).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(T)) && !t.IsAbstract).OrderBy(t => t.Name)
                .Select(t =>
                {
                    var feature = (T)Activator.CreateInstance(t);
                    feature.Service = service;
                    feature.Settings = settings;
                    return feature;
                }).ToList();
            return features;
        }
    }

    /// <summary>A feature of the game connection.</summary>
    public abstract class GameFeature : Feature
    {
        /// <summary>Fills the login's account event with what this feature keeps.</summary>
        public virtual void FillAccount(Session session, PlayerPublicProtocol.PlayerAccountLoadedEvent.Builder account)
        {
        }

        /// <summary>After the account event: the events of this feature that the client waits for at login.</summary>
        public virtual void AccountLoaded(Session session)
        {
        }

        /// <summary>At login: the tags of what this feature keeps running for the account (see SessionCreationResult).</summary>
        public virtual IEnumerable<string> ReconnectionTags(Account account)
        {
            return Enumerable.Empty<string>();
        }
    }

    /// <summary>A feature of the chat connection.</summary>
    public abstract class ChatFeature : Feature
    {
        /// <summary>The session's chat connection is made (Connect answered): the client's login has ended.</summary>
        public virtual void ChatConnected(Session session)
        {
        }
    }
}
