/*
 * Collects the results of one task in order, renders them as text, and reports whether work may go
 * on.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary>
    /// Список результатов работы с пакетом
    /// </summary>
    [Serializable]
    public class WorkListing:List<WorkResultBase>
    {
        public WorkListing(string task)
        {
            this.task = task;
        }
        private string task;
        public string Task
        {
            get { return task; }
            set { task = value; }
        }
        /// <summary> Добавляет результат в список </summary>
        /// <param name="result">результат</param>
        /// <returns>Данный список</returns>
        public WorkListing Apply(WorkResultBase result)
        {
            // Returns the list itself so calls chain: listing.Apply(a).Apply(b).
            Add(result);
            return this;
        }
        public string GetListing()
        {
            string text="";
            foreach (WorkResultBase result in this)
            {
                // Each text ends with "\r\n", so two results give two lines and an empty list
                // gives an empty string.
                text += result.ResultText + "\r\n";
            }
            return text;
        }
        public bool CanContinue
        {
            get
            {
                // An empty list can continue; a single entry with CanContinue false makes the
                // whole list return false.
                foreach (WorkResultBase result in this)
                {
                    if (!result.CanContinue)
                        return false;
                }
                return true;
            }
        }
    }
}
