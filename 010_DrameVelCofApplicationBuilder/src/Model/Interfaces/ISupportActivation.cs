/*
 * Marks elements that carry a settable list of activation strings.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    public interface ISupportActivation
    {
        List<string> Activation { get; set; }
    }
}
