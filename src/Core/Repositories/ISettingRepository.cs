/*
 * Loads and saves the Setting, with SaveMode choosing which values Save writes.
 */
using WellaVio.AppManager.Core.Entities;

namespace WellaVio.AppManager.Core.Repositories
{
    public interface ISettingRepository
    {
        Setting Load();

        void Save(Setting setting, SaveMode mode);
    }
}
