using System.Collections.Generic;
using System.Linq;

namespace PriroRio.Common
{
    /// <summary>
    /// One dependency of an update: the update that has it, and the updates that can each satisfy
    /// it.
    /// </summary>
    public class DependencyCluster
    {
        private readonly List<UpdateBase> antidependents;

        public DependencyCluster(UpdateBase dependent, IEnumerable<UpdateBase> antidependents)
        {
            this.Dependent = dependent;
            this.antidependents = new List<UpdateBase>(antidependents);
        }

        /// <summary>
        /// The update that has the dependency.
        /// </summary>
        public UpdateBase Dependent { get; private set; }

        /// <summary>
        /// The smallest of the updates that satisfy the dependency, the first one on a tie.
        /// </summary>
        public UpdateBase SmallestAntidependent
        {
            get
            {
                return this.antidependents.OrderBy(update => update.GetSizeForDisplay(true)).FirstOrDefault();
            }
        }

        public IEnumerable<UpdateBase> GetAntidependents()
        {
            return this.antidependents;
        }
    }
}
