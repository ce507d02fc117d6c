/*
 * Keeps a stack of named SQLite savepoints on one connection so edits can be rolled back to any
 * earlier point or committed together. CreateNewUndoPoint issues SAVEPOINT under a generated name
 * and pushes its label, Undo(index) rolls back to that savepoint and drops it and every newer
 * entry, and CommitAll issues COMMIT and empties the stack. After each successful change,
 * ChangeUndoList receives the new stack depth. Database errors are logged and returned as false
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace LanteNo.DastawcyDanych.Protocol
{
    internal class UndoEngine
    {
        /// <summary>
        /// Ordered oldest first, so list position matches savepoint nesting and the index passed to
        /// Undo.
        /// </summary>
        List<UndoPoint> savePoints;

        SQLiteConnection _connection;
        public UndoEngine(SQLiteConnection connection)
        {
            savePoints = new List<UndoPoint>();
            _connection = connection;
        }
        public void Close(bool commit)
        {
            // With an empty stack, Undo(0) returns false and nothing is rolled back.
            if (commit)
                CommitAll();
            else
                Undo(0);
        }

        /// <summary>
        /// Static, so generated names (undo0, undo1, …) never repeat across engines or after a
        /// rollback, and a new savepoint can't shadow an old one.
        /// </summary>
        static ulong undoPointID = 0;
        public bool CreateNewUndoPoint(string label)
        {
            UndoPoint undo = new UndoPoint();

            undo.name = "undo" + undoPointID.ToString();
            undoPointID++;
            undo.label = label;

            SQLiteCommand command = null;
            bool result;
            try
            {
                command = new SQLiteCommand();
                command.CommandText = "SAVEPOINT " + undo.name;
                command.Connection = _connection;
                command.ExecuteNonQuery();

                // Pushed only after SAVEPOINT succeeds, so the list never names a savepoint the
                // database lacks.
                savePoints.Add(undo);
                result = true;

                ChangeUndoList?.Invoke(savePoints.Count);
            }
            catch (Exception e)
            {
                Logger.WriteError("UndoEngine.CreateNewUndoPoint:" + e.Message, true);
                result = false;
            }
            command?.Dispose();

            return result;
        }

        internal bool CommitAll()
        {
            SQLiteCommand command = null;
            bool result;
            try
            {
                command = new SQLiteCommand();
                command.CommandText = "COMMIT";
                command.Connection = _connection;
                command.ExecuteNonQuery();
                savePoints.Clear();
                result = true;

                ChangeUndoList?.Invoke(savePoints.Count);
            }
            catch (Exception ex)
            {
                Logger.WriteError("UndoEngine.CommitAll:" + ex.Message, true);
                result = false;
            }

            command?.Dispose();
            return result;
        }



        public bool Undo(int index)
        {
            // Also catches an empty stack, where UndoLast passes -1; no SQL runs then.
            if (index < 0 || index >= savePoints.Count)
                return false;

            SQLiteCommand command = null;
            bool result;
            try
            {
                command = new SQLiteCommand();
                command.Connection = _connection;

                command.CommandText = "ROLLBACK TO SAVEPOINT " + savePoints[index].name;
                command.ExecuteNonQuery();

                // Removing at the same index drops the target and everything newer: with 5 entries
                // and index 2, three are removed and entries 0 and 1 remain.
                while (savePoints.Count > index)
                    savePoints.RemoveAt(index);

                result = true;

                ChangeUndoList?.Invoke(savePoints.Count);
            }
            catch (Exception ex)
            {
                Logger.WriteError("UndoEngine.Undo:" + ex.Message, true);
                result = false;

            }
            command?.Dispose();
            return result;
        }

        public bool UndoAll()
        {
            return Undo(0);
        }




        public bool UndoLast()
        {
            return Undo(savePoints.Count - 1);
        }

        /// <summary>
        /// Labels come back oldest first, so a position in this list can be passed straight to
        /// Undo.
        /// </summary>
        public List<string> GetUndoList()
        {
            List<string> list = new List<string>();

            for (int i = 0; i < savePoints.Count; i++)
                list.Add(savePoints[i].label);
            return list;
        }

        /// <summary>
        /// (Używane)
        /// Sprawdza wstawia nowy rekord tak jak standardowo lub zastępuje ostatni rekord
        /// w zależności od tego czy została przekazana nazwa rekordu potwierdzeniowego
        /// czy nie. Sprawdzanie wymaga aby na stosie znajdował się jakikolwiek rekord
        /// potwierdzeniowy, i jeżeli porównywany jest rekord potwierdzeniowy to na początku
        /// nazwa przeznaczona na ten rekord musi się zgadzać.
        /// </summary>
        /// <param name="newString">venue lub venueUndoConfirmation</param>
        /// <returns>false jezeli istnieje venueUndoConfirmation i do tej pory byly wykonywane
        /// inne operacje i nie mozna zmergowac obecnej z poprzednia venueUndoConfirmation </returns>
        public bool CompareLastUndoText(string newString)
        {
            // Ordinal equality with the newest label only; an empty stack gives false.
            return (savePoints.Count > 0 && savePoints[savePoints.Count - 1].label == newString);
        }

        public delegate void ChangeUndoListDelegate(int itemsCount);
        /// <summary>
        /// Raised only on success, with the stack size after the change, e.g. 0 after CommitAll.
        /// </summary>
        public event ChangeUndoListDelegate ChangeUndoList;
    }
}
