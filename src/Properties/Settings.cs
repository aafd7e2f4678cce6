using Valtevik.Forms;


namespace Kamerton.Properties {
    // Этот класс позволяет управлять определенными событиями в классе параметров:
    //  Событие SettingChanging возникает до изменения значения параметра.
    //  Событие PropertyChanged возникает после изменения значения параметра.
	//  Событие SettingsLoaded возникает после загрузки значений параметров.
    //  Событие SettingsSaving возникает перед сохранением значений параметров.
    internal sealed partial class Settings
    {
        /// <summary>
        /// Use Settings.Default, which wraps a single instance in SettingsBase.Synchronized; an
        /// instance built here directly is not synchronized.
        /// </summary>
        public Settings()
        {
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }

        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }

}
