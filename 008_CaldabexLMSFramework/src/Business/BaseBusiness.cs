/*
 * Base for entity business validators: a subclass implements Validate, which reports failures
 * through AddBrokenRule. GetBrokenRules clears the list, runs Validate, and returns the list
 * itself, so a later call empties and refills the same object a caller may still hold.
 */
using System.Collections.Generic;

namespace Caldabex.LMS.Framework.Business
{
    public abstract class BaseBusiness<TEntity> where TEntity : class
    {
        private readonly TEntity _entity;
        private readonly List<BusinessRule> _brokenRules = new List<BusinessRule>();

        protected BaseBusiness(TEntity entity)
        {
            // _entity is separate from the public Entity property, which this constructor also
            // sets.
            _entity = entity;
            Entity = entity;
           
        }

        public TEntity Entity { get; set; }

        protected abstract void Validate();

        public IEnumerable<BusinessRule> GetBrokenRules()
        {
            _brokenRules.Clear();
            Validate();
            return _brokenRules;
        }

        protected void AddBrokenRule(BusinessRule businessRule)
        {
            _brokenRules.Add(businessRule) ;
        }
      
    }

}
