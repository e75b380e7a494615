// Stand-in for the WCF RIA Services client (System.ServiceModel.DomainServices.Client):
// only the members that DataControl and SuperWorker call. The application hands in its own
// DomainContext subclass, which builds its queries and operations from its own code with
// Query, Invoke; the stand-in runs them on the thread pool and completes them on the caller's
// synchronization context, as the RIA client does.
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class Entity
    {
    }

    public class DomainException : Exception
    {
        public DomainException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }

    /// <summary>A query for entities of type T; its source runs when the context loads it.</summary>
    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(Func<IEnumerable<TEntity>> source)
        {
            Source = source;
        }

        internal Func<IEnumerable<TEntity>> Source { get; private set; }
    }

    public abstract class DomainContext
    {
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            var operation = new LoadOperation<TEntity>();
            operation.Start(() => operation.Entities = query.Source().ToList());
            return operation;
        }

        protected EntityQuery<TEntity> Query<TEntity>(Func<IEnumerable<TEntity>> source) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(source);
        }

        protected InvokeOperation<TValue> Invoke<TValue>(Func<TValue> work)
        {
            var operation = new InvokeOperation<TValue>();
            operation.Start(() => operation.Value = work());
            return operation;
        }

        protected InvokeOperation Invoke(Action work)
        {
            var operation = new InvokeOperation();
            operation.Start(work);
            return operation;
        }
    }

    public abstract class OperationBase
    {
        private readonly object _sync = new object();
        private EventHandler _completed;
        private bool _errorHandled;

        public bool IsComplete { get; private set; }
        public Exception Error { get; private set; }
        public bool HasError { get { return Error != null; } }
        public IEnumerable<ValidationResult> ValidationErrors { get; private set; }

        /// <summary>A handler added after completion is called at once.</summary>
        public event EventHandler Completed
        {
            add
            {
                lock (_sync)
                {
                    if (!IsComplete) { _completed += value; return; }
                }
                value(this, EventArgs.Empty);
            }
            remove { lock (_sync) _completed -= value; }
        }

        public void MarkErrorAsHandled()
        {
            _errorHandled = true;
        }

        internal void Start(Action work)
        {
            ValidationErrors = new ValidationResult[0];
            var context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Exception error = null;
                try { work(); }
                catch (ValidationException ex) { error = ex; ValidationErrors = new[] { ex.ValidationResult }; }
                catch (Exception ex) { error = ex; }
                if (context != null) context.Post(e => Complete((Exception)e), error);
                else Complete(error);
            });
        }

        private void Complete(Exception error)
        {
            EventHandler handlers;
            lock (_sync)
            {
                Error = error;
                IsComplete = true;
                handlers = _completed;
            }
            if (handlers != null) handlers(this, EventArgs.Empty);
            if (error != null && !_errorHandled)
                throw new DomainOperationException(error);
        }
    }

    /// <summary>Thrown when an operation fails and no Completed handler marked its error as handled.</summary>
    public class DomainOperationException : Exception
    {
        public DomainOperationException(Exception inner) : base(inner.Message, inner)
        {
        }
    }

    public class InvokeOperation : OperationBase
    {
        public object Value { get; internal set; }
    }

    public class InvokeOperation<TValue> : InvokeOperation
    {
        public new TValue Value
        {
            get { return (TValue)(base.Value ?? default(TValue)); }
            internal set { base.Value = value; }
        }
    }

    public class LoadOperation<TEntity> : OperationBase where TEntity : Entity
    {
        public IEnumerable<TEntity> Entities { get; internal set; }
    }
}
