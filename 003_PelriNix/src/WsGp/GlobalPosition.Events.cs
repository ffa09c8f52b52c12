#pragma warning disable 1591

namespace PelriNix.WsGp {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class GlobalPosition : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The add accessor applies += with the incoming handler, so subscribing the same handler
        /// twice registers it twice and it runs twice. A null handler leaves the list as it was.
        /// </summary>
        public event getContrattoPolizzaVivaPremiCompletedEventHandler getContrattoPolizzaVivaPremiCompleted {
            add { cl += value; }
            // Must name the same member as add. If the two diverged, -= would search a list the
            // handler was never put in, and the subscription would silently persist. Removing
            // takes out only the last matching occurrence, and removing a handler that was never
            // added changes nothing.
            remove { cl -= value; }
        }
        
        /// <summary>
        /// Same shape as the event above but with a separate member. A handler must match this
        /// event's own delegate type, so it cannot be subscribed to a neighbouring event unless the
        /// signatures are compatible.
        /// </summary>
        public event getContrattoPolizzaVivaMovimentoCompletedEventHandler getContrattoPolizzaVivaMovimentoCompleted {
            add { cm += value; }
            remove { cm -= value; }
        }
        
        public event getContrattoPolizzaVivaPrestazioneCompletedEventHandler getContrattoPolizzaVivaPrestazioneCompleted {
            add { cn += value; }
            remove { cn -= value; }
        }
        
        public event getContrattoIndexLinkedCaratteristicheCompletedEventHandler getContrattoIndexLinkedCaratteristicheCompleted {
            add { co += value; }
            remove { co -= value; }
        }
        
        public event getIntestatarioIndexLinkedCompletedEventHandler getIntestatarioIndexLinkedCompleted {
            add { cp += value; }
            remove { cp -= value; }
        }
        
        public event getContrattoIndexLinkedPremiCompletedEventHandler getContrattoIndexLinkedPremiCompleted {
            add { cq += value; }
            remove { cq -= value; }
        }
        
        public event getContrattoIndexLinkedMovimentoCompletedEventHandler getContrattoIndexLinkedMovimentoCompleted {
            add { cr += value; }
            remove { cr -= value; }
        }
        
        public event getContrattoIndexLinkedPrestazioneCompletedEventHandler getContrattoIndexLinkedPrestazioneCompleted {
            add { cs += value; }
            remove { cs -= value; }
        }
        
        public event getContrattoPPFCaratteristicheCompletedEventHandler getContrattoPPFCaratteristicheCompleted {
            add { ct += value; }
            remove { ct -= value; }
        }
        
        public event getIntestatarioPPFCompletedEventHandler getIntestatarioPPFCompleted {
            add { cu += value; }
            remove { cu -= value; }
        }
        
        public event getContrattoPPFPremiCompletedEventHandler getContrattoPPFPremiCompleted {
            add { cv += value; }
            remove { cv -= value; }
        }
        
        public event getContrattoPPFMovimentoCompletedEventHandler getContrattoPPFMovimentoCompleted {
            add { cw += value; }
            remove { cw -= value; }
        }
        
        public event getContrattoPPFPrestazioneCompletedEventHandler getContrattoPPFPrestazioneCompleted {
            add { cx += value; }
            remove { cx -= value; }
        }
        
        public event getContrattoFCertaCaratteristicheCompletedEventHandler getContrattoFCertaCaratteristicheCompleted {
            add { cy += value; }
            remove { cy -= value; }
        }
        
        public event getContrattoFCertaIntestatarioCompletedEventHandler getContrattoFCertaIntestatarioCompleted {
            add { cz += value; }
            remove { cz -= value; }
        }
        
        /// <summary>
        /// The members continue here under names beginning with d. Each name still appears in
        /// exactly one event's accessors, so renaming one means changing both its add and its
        /// remove lines together.
        /// </summary>
        public event getContrattoFCertaBeneficiarioCompletedEventHandler getContrattoFCertaBeneficiarioCompleted {
            add { db += value; }
            remove { db -= value; }
        }
        
        public event getContrattoFCertaPrestazioneCompletedEventHandler getContrattoFCertaPrestazioneCompleted {
            add { dc += value; }
            remove { dc -= value; }
        }
        
        public event getContrattoVitazzurraCaratteristicheCompletedEventHandler getContrattoVitazzurraCaratteristicheCompleted {
            add { dd += value; }
            remove { dd -= value; }
        }
        
        public event getContrattoVitazzurraIntestatarioCompletedEventHandler getContrattoVitazzurraIntestatarioCompleted {
            add { de += value; }
            remove { de -= value; }
        }
        
        public event getContrattoVitazzurraPremiCompletedEventHandler getContrattoVitazzurraPremiCompleted {
            add { df += value; }
            remove { df -= value; }
        }
        
        public event getContrattoVitazzurraMovimentoCompletedEventHandler getContrattoVitazzurraMovimentoCompleted {
            add { dg += value; }
            remove { dg -= value; }
        }
        
        public event getContrattoVitazzurraPrestazioneCompletedEventHandler getContrattoVitazzurraPrestazioneCompleted {
            add { dh += value; }
            remove { dh -= value; }
        }
        
        /// <summary>
        /// This is the last event in the class. A new event should follow the same pattern, with a
        /// member that no other event uses, placed in both accessors.
        /// </summary>
        public event getContrattoFGPatrimoniSaldoCompletedEventHandler getContrattoFGPatrimoniSaldoCompleted {
            add { di += value; }
            remove { di -= value; }
        }
    }
}

#pragma warning restore 1591
