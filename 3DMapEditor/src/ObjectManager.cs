/*
 * Keeps the single shared list of figures and at most one Field, and draws and releases them
 * together. GetInstance creates the manager on first call. AddObject and EraseObject sort an
 * element by its runtime type. Render draws the figures in insertion order and then the field, and
 * Dispose releases the field and every figure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace _3DMapEditor
{
    class ObjectManager : IDisposable
    {
        private static ObjectManager instance;
        private List<Figure> figure_list = new List<Figure>();
        private Field field;

        private ObjectManager() { }
        public static ObjectManager GetInstance()
        {
            if(instance == null)
            {
                instance = new ObjectManager();
            }
            return instance;
        }
        public void AddObject(object element)
        {
            // The two checks are independent, so an element of both types is stored in both
            // places. Adding a Field replaces the one held before.
            if(element is Field)
            {
                field = element as Field;
            }
            if(element is Figure)
            {
                figure_list.Add(element as Figure);
            }
        }
        /// <summary>
        /// 指定したオブジェクトを削除します。
        /// </summary>
        /// <param name="element">削除するオブジェクトを指定します。</param>
        /// <returns>削除を成功したらtrue, 兼務等を失敗したらfalseを返します。</returns>
        public bool EraseObject(object element)
        {
            // Only a Field is stored in field, so dispose is assumed to apply to that one.
            if (element is Field)
            {
                field.Dispose();
                field = null;
                return true;
            }
            if (element is Figure)
            {
                Figure figure = element as Figure;
                // Returns true for any Figure, whether or not the list held it, and disposes it
                // either way.
                figure_list.Remove(figure);
                figure.Dispose();
                return true;
            }
            return false;
        }
        public void Render()
        {
            for (int i = 0; i < figure_list.Count; i++)
            {
                figure_list.ElementAt(i).Render();
            }
            if(field != null)
            {
                field.Render();
            }
        }
        public void Dispose()
        {
            if (field != null)
            {
                field.Dispose();
                field = null;
            }
            foreach (Figure element in figure_list)
            {
                element.Dispose();
            }
        }
    }
}
