using System.Collections.Generic;
using System.Xml.XPath;

using System.Dynamic;

namespace Logical_Model
{
    //Iterator (паттерн поведения).
    //Предоставляет способ последовательного доступа 
    //ко всем элементам составного объекта, 
    //не раскрывая его внутреннего представления.


    /// <summary>
    /// Иллюстрирует паттерн проектирования Iterator.
    /// В C# уже встроена поддержка паттерна Iterator,
    /// так как включает в себя IEnumerable<T> — аналог Iterator,
    /// который используется при обходе коллекции
    /// с помощью foreach.
    /// </summary>
    abstract class Iterator
    {
        public abstract object First();
        public abstract object Next();
        public abstract object CurrentItem();
        public abstract bool IsDone();

        protected Iterator(){}
    }

  
    //Объявление класса-итератора:
    //Реализует интерфейс Iterator:

    class ObjectsIterator : Iterator
    {
        //Состояние класса-итератора:

        //Используемый контейнер:
        private Drawable[] pool;

        //Индекс текущего элемента во время
        //итерации по массиву элементов:
        private int _current;
        private int _last;

        //Конструктор с параметрами:
        //Принимает массив и делает его
        //используемым контейнером:
        public ObjectsIterator(Drawable[] dr)
        {
            pool = dr;
      
        }


        //Следующие реализуют интерфейс class Iterator:

        //Первый элемент:
        public override object First()
        {
            return (pool[0]);
        }

        public void ToBegining()
        {
            _current = 0;
        }
        //Следующий элемент:
        public override object Next()
        {
            object ret = null;           
             while (ret== null)
            {
                if( _current < pool.Length)
                {
                    // Robots with alive 0 are skipped; non-robots and null slots are returned as
                    // they are, so callers must check for null.
                    if ((pool[_current] != null) && (pool[_current].obj_type == 0))
                    {
                        if((pool[_current] as Robo).alive == 0)
                        {
                            ret = null;
                           _current++;   
                        }
                        else{
                           ret = pool[_current++];
                         }
                        
                    }
                    else
                    {
                        ret = pool[_current++];
                    }
                    // At the end Next can return null, even when it has just skipped a dead robot.
                    if(IsDone())
                        break;
                }
            }
            return (ret);
        }


        //Текущий элемент итератора:
        public override object CurrentItem()
        {
            return (pool[_current]);
        }


        //Проверка, конец ли:
        public override bool IsDone()
        {
            return (_current >= pool.Length);
        }
    }
}
