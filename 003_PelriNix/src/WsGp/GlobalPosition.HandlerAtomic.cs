/*
 * Each event here has add and remove accessors that pass its backing field by reference to one of
 * two generic helpers, which change the handler list without a lock. The add helper combines the
 * new handler onto the current list. The remove helper takes it out. Both publish the new list
 * with a compare-and-swap, and retry whenever another thread changed the field between the read
 * and the write. This way concurrent subscribers cannot overwrite each other.
 */
namespace PelriNix.WsGp {
    using System;
    using System.Threading;
    
    
    public partial class GlobalPosition {
        
        /// <summary>
        /// T is limited to reference types, but it is cast through object to Delegate at run time.
        /// A non-delegate T therefore throws InvalidCastException on the first call rather than
        /// failing to compile.
        /// </summary>
        private static void AddHandlerAtomic<T>(ref T handlerField, T value) where T : class {
            // The field is read once before the loop. After that, each retry starts from the value
            // CompareExchange returned, so the field is not read again.
            T current = handlerField;
            T previous;
            do {
                previous = current;
                // Delegate.Combine returns the other argument when either side is null. The first
                // subscriber on an empty field therefore becomes the whole list, and a null value
                // leaves the list as it was.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
                // The new list is written only if the field still holds previous. Example: this
                // thread reads H1 and builds H1+H2, but another thread stores H1+H3 first. The
                // exchange then fails and returns H1+H3, and the next pass builds H1+H3+H2, so H3
                // is not lost.
                current = Interlocked.CompareExchange(ref handlerField, combined, previous);
            } while (current != previous);
        }
        
        /// <summary>
        /// This mirrors AddHandlerAtomic and has the same retry rule, but it builds the smaller
        /// list with Delegate.Remove.
        /// </summary>
        private static void RemoveHandlerAtomic<T>(ref T handlerField, T value) where T : class {
            T current = handlerField;
            T previous;
            do {
                previous = current;
                // Delegate.Remove drops the last matching occurrence only, so a handler added
                // twice stays once. It returns null when the last handler goes. It returns
                // previous unchanged when value is absent, and the exchange then just writes the
                // same reference back.
                T remaining = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
                // Delegate lists are immutable, so a reader that captured the old list keeps a
                // consistent copy while this swap installs the new one.
                current = Interlocked.CompareExchange(ref handlerField, remaining, previous);
            } while (current != previous);
        }
        
        /// <summary>
        /// Every event below follows this same pattern, each with its own field. Adding an event
        /// means pairing its add and remove accessors with one field that no other event uses.
        /// </summary>
        public event getContrattoContoCorrenteMovimentoCompletedEventHandler getContrattoContoCorrenteMovimentoCompleted {
            add { AddHandlerAtomic(ref bn, value); }
            remove { RemoveHandlerAtomic(ref bn, value); }
        }
        
        public event getContrattoContoCorrenteServiziCompletedEventHandler getContrattoContoCorrenteServiziCompleted {
            add { AddHandlerAtomic(ref bo, value); }
            remove { RemoveHandlerAtomic(ref bo, value); }
        }
        
        public event getContrattoFinancialAgeCaratteristicheCompletedEventHandler getContrattoFinancialAgeCaratteristicheCompleted {
            add { AddHandlerAtomic(ref bp, value); }
            remove { RemoveHandlerAtomic(ref bp, value); }
        }
        
        public event getContrattoFinancialAgeSaldoCompletedEventHandler getContrattoFinancialAgeSaldoCompleted {
            add { AddHandlerAtomic(ref bq, value); }
            remove { RemoveHandlerAtomic(ref bq, value); }
        }
        
        public event getIntestatariFinancialAgeCompletedEventHandler getIntestatariFinancialAgeCompleted {
            add { AddHandlerAtomic(ref br, value); }
            remove { RemoveHandlerAtomic(ref br, value); }
        }
        
        public event getContrattoGestioneCaratteristicheCompletedEventHandler getContrattoGestioneCaratteristicheCompleted {
            add { AddHandlerAtomic(ref bs, value); }
            remove { RemoveHandlerAtomic(ref bs, value); }
        }
        
        public event getContrattoGestioneSaldoCompletedEventHandler getContrattoGestioneSaldoCompleted {
            add { AddHandlerAtomic(ref bt, value); }
            remove { RemoveHandlerAtomic(ref bt, value); }
        }
        
        public event getContrattoGestioneSaldoCompartoCompletedEventHandler getContrattoGestioneSaldoCompartoCompleted {
            add { AddHandlerAtomic(ref bu, value); }
            remove { RemoveHandlerAtomic(ref bu, value); }
        }
        
        public event getContrattoGestioneMovimentoCompletedEventHandler getContrattoGestioneMovimentoCompleted {
            add { AddHandlerAtomic(ref bv, value); }
            remove { RemoveHandlerAtomic(ref bv, value); }
        }
        
        public event getContrattoVitazzurraCCCaratteristicheCompletedEventHandler getContrattoVitazzurraCCCaratteristicheCompleted {
            add { AddHandlerAtomic(ref bw, value); }
            remove { RemoveHandlerAtomic(ref bw, value); }
        }
        
        public event getIntestatarioVitazzurraCCCompletedEventHandler getIntestatarioVitazzurraCCCompleted {
            add { AddHandlerAtomic(ref bx, value); }
            remove { RemoveHandlerAtomic(ref bx, value); }
        }
        
        /// <summary>
        /// This event and the rest below it update their own fields the same way, so these handler
        /// lists stay independent of the ones above.
        /// </summary>
        public event getContrattoVitazzurraCCPremiCompletedEventHandler getContrattoVitazzurraCCPremiCompleted {
            add { AddHandlerAtomic(ref bz, value); }
            remove { RemoveHandlerAtomic(ref bz, value); }
        }
        
        public event getContrattoVitazzurraCCMovimentoCompletedEventHandler getContrattoVitazzurraCCMovimentoCompleted {
            add { AddHandlerAtomic(ref ca, value); }
            remove { RemoveHandlerAtomic(ref ca, value); }
        }
        
        public event getContrattoVitazzurraCCPrestazioneCompletedEventHandler getContrattoVitazzurraCCPrestazioneCompleted {
            add { AddHandlerAtomic(ref cb, value); }
            remove { RemoveHandlerAtomic(ref cb, value); }
        }
        
        public event getContrattoProtezioneCaratteristicheCompletedEventHandler getContrattoProtezioneCaratteristicheCompleted {
            add { AddHandlerAtomic(ref cc, value); }
            remove { RemoveHandlerAtomic(ref cc, value); }
        }
        
        public event getContrattoProtezioneCoperturaCompletedEventHandler getContrattoProtezioneCoperturaCompleted {
            add { AddHandlerAtomic(ref cd, value); }
            remove { RemoveHandlerAtomic(ref cd, value); }
        }
        
        public event getContrattoFondoPensioneCaratteristicheCompletedEventHandler getContrattoFondoPensioneCaratteristicheCompleted {
            add { AddHandlerAtomic(ref ce, value); }
            remove { RemoveHandlerAtomic(ref ce, value); }
        }
        
        public event getContrattoFondoPensioneSaldoCompletedEventHandler getContrattoFondoPensioneSaldoCompleted {
            add { AddHandlerAtomic(ref cf, value); }
            remove { RemoveHandlerAtomic(ref cf, value); }
        }
        
        public event getContrattoFondoPensioneVersAnnoCompletedEventHandler getContrattoFondoPensioneVersAnnoCompleted {
            add { AddHandlerAtomic(ref cg, value); }
            remove { RemoveHandlerAtomic(ref cg, value); }
        }
        
        public event getContrattoFondoPensioneMovxCompartoCompletedEventHandler getContrattoFondoPensioneMovxCompartoCompleted {
            add { AddHandlerAtomic(ref ch, value); }
            remove { RemoveHandlerAtomic(ref ch, value); }
        }
        
        public event getContrattoFondoPensioneMovxAnnoCompletedEventHandler getContrattoFondoPensioneMovxAnnoCompleted {
            add { AddHandlerAtomic(ref ci, value); }
            remove { RemoveHandlerAtomic(ref ci, value); }
        }
        
        public event getContrattoPolizzaVivaCaratteristicheCompletedEventHandler getContrattoPolizzaVivaCaratteristicheCompleted {
            add { AddHandlerAtomic(ref cj, value); }
            remove { RemoveHandlerAtomic(ref cj, value); }
        }
        
        /// <summary>
        /// Removing a handler that was never added leaves this list unchanged and raises no error.
        /// </summary>
        public event getIntestatarioPolizzaVivaCompletedEventHandler getIntestatarioPolizzaVivaCompleted {
            add { AddHandlerAtomic(ref ck, value); }
            remove { RemoveHandlerAtomic(ref ck, value); }
        }
    }
}
