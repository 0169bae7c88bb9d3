/*
 * View that displays a list of environment view models.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface IEnvironmentSettingView
    {
        void DisplayEnvironments(List<EnvironmentViewModel> environmentViewModels);
    }
}
