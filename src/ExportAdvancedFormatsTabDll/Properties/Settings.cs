namespace ExportAdvancedFormatsTabDll.Properties {
    public class Settings : System.Configuration.ApplicationSettingsBase {

		private static Settings m_Value;

        public static Settings Value
        {
            get
            {
                if (m_Value == null)
                {
                    // Double-checked lock: the outer null test skips locking once created; the
                    // inner test under the lock stops a second thread that waited here from
                    // creating another instance.
                    System.Threading.Monitor.Enter(m_SyncObject);
                    try
                    {
                        //Se non è nothing significa che un altro  thread lo ha 
                        //istanziato mentre attendevamo nell'istruzione lock 
                        if (m_Value == null)
                        {
                            m_Value = new Settings();
                        }
                    }
                    finally
                    {
                        // Released in finally so a throwing constructor cannot leave the lock
                        // held.
                        System.Threading.Monitor.Exit(m_SyncObject);
                    }
                }
                //Altrimenti se è già stato istanziato da un altro thread
                //restituisco il valore senza thread-safety
                return m_Value;
            }
        }
        
        public Settings() {
        }
        /// <summary>
        /// Static lock object used only by Value.
        /// </summary>
        private static object m_SyncObject = new object();
    }
}
