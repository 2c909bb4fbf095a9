namespace Logical_Model
{
    public class Using_obs_Con
    {
        //Агрегация. Имя стратегии может быть
        //заранее неизвестно или меняться в процессе выполнения.
        public Str_for_use_obs m_Strategy;


        /// <summary>
        /// The strategy is held by reference, so the caller keeps ownership of it.
        /// </summary>
        public Using_obs_Con(Str_for_use_obs strategy)
        {
            m_Strategy = strategy;
        }

        ~Using_obs_Con()
        { 

        
        }

        public virtual void Dispose()
        {

        }

        public void ContextInterface()
        {

        }

    }

}
