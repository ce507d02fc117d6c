/*
 * Stores protocol header fields and an attachment list as key/value rows in SQLite, going through
 * the owning protocol object for every database call. The constructor needs a non-null owner and
 * creates two settings tables if they are missing, so later property and attachment calls can use
 * them. Each string property reads or writes one row whose key is the fixed prefix plus the
 * property name, and it passes a default value to the read. Attachments are several rows that
 * share one key: a save first deletes all of them, then inserts each list entry in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace LanteNo.DastawcyDanych.Protocol
{
    internal class ProtocolClassMainSettings
    {
        private classProtokol owner;

        /// <summary>
        /// Prefix for every key this class uses, e.g. "ProtocolClassMainSettings.Customer"; the
        /// attachment queries write the full key "ProtocolClassMainSettings.Attachments" inline.
        /// </summary>
        private const string Key = "ProtocolClassMainSettings.";

        public ProtocolClassMainSettings(classProtokol _owner)
        {
            owner = _owner;
            // The check comes before CreateTableSettings, which calls owner and would otherwise
            // fail on a null reference.
            if (owner == null) throw new Exception("ProtocolClassMainSettings:Owner is null!");
            CreateTableSettings();
        }

        /// <summary>
        /// Stworzenie tabeli z ustawieniami
        /// </summary>
        private void CreateTableSettings()
        {
            using (SQLiteCommand command = new SQLiteCommand())
            {
            command.CommandText = "CREATE TABLE IF NOT EXISTS`SettingShortString`(SETk_1_ID INTEGER PRIMARY KEY, SET_Key TEXT, SET_Value TEXT);";

            // A false result from owner.CreateTable stops construction with an exception, so an
            // instance only exists once both tables could be created.
            if (owner.CreateTable(command, "PROGRAM") == false) throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortString");

            command.CommandText = "CREATE TABLE IF NOT EXISTS`SettingShortTable`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT,SET_Value1 TEXT";
            // Appends SET_Value2 through SET_Value9 (i runs 2..9), giving nine value columns after
            // SET_Key.
            for (int i = 2; i < 10; i++) command.CommandText += ",SET_Value" + i.ToString() + " TEXT";
            command.CommandText += ");";

            if (owner.CreateTable(command, "PROGRAM") == false) throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortTable");
            }
        }

        public string NumerProtokoluValue
        {
            get { return owner.SettingShortStringGet(Key + "NumerProtokoluValue", ""); }
            set { owner.SettingShortStringZapisz(Key + "NumerProtokoluValue", value); }
        }
        public string CustomNumber
        {
            get { return owner.SettingShortStringGet(Key + "CustomNumber", ""); }
            set { owner.SettingShortStringZapisz(Key + "CustomNumber", value); }
        }
        public string Customer
        {
            get { return owner.SettingShortStringGet(Key + "Customer", ""); }
            set { owner.SettingShortStringZapisz(Key + "Customer", value); }
        }
        public string OrderNo
        {
            get { return owner.SettingShortStringGet(Key + "OrderNo", ""); }
            set { owner.SettingShortStringZapisz(Key + "OrderNo", value); }
        }
        public string Contractor
        {
            get { return owner.SettingShortStringGet(Key + "Contractor", ""); }
            set { owner.SettingShortStringZapisz(Key + "Contractor", value); }
        }
        public string TytulProtokolu
        {
            // Unlike the other fields, the default passed for the title is text read from
            // Program.interfaceLang rather than an empty string.
            get { return owner.SettingShortStringGet(Key + "TytulProtokolu", Program.interfaceLang.ReadString("Other", "protocolTitle", "")); }
            set { owner.SettingShortStringZapisz(Key + "TytulProtokolu", value); }
        }
        public string Wlasciciel
        {
            get { return owner.SettingShortStringGet(Key + "Wlasciciel", ""); }
            set { owner.SettingShortStringZapisz(Key + "Wlasciciel", value); }
        }
        public string Obiekt
        {
            get { return owner.SettingShortStringGet(Key + "Obiekt", ""); }
            set { owner.SettingShortStringZapisz(Key + "Obiekt", value); }
        }
        public string UwagiGlobalne
        {
            get { return owner.SettingShortStringGet(Key + "UwagiGlobalne", ""); }
            set { owner.SettingShortStringZapisz(Key + "UwagiGlobalne", value); }
        }

        /// <summary>
        /// Returns the stored attachment rows as a single SET_Value column, or null when
        /// owner.Execute reports failure, so callers must check for null.
        /// </summary>
        internal DataTable AttachmentsGet()
        {
            DataTable return_value = new DataTable();

            SQLiteCommand command = new SQLiteCommand();

            command.CommandText = "SELECT `SET_Value`  FROM `SettingShortString` WHERE `SET_Key`='ProtocolClassMainSettings.Attachments'";

            if (owner.Execute(command, return_value) == false)
            {
                return_value = null;
            }
            command.Dispose();

            return return_value;
        }

        internal bool AttachmentsSave(List<string> lista)
        {
            // Clearing first makes a save replace the stored list instead of adding to it; if the
            // clear fails, nothing is inserted and false is returned.
            if (AttachmentsClear())
            {
                // An empty list leaves no attachment rows and returns true.
                for (int i=0;i<lista.Count;i++)
                {
                    using (SQLiteCommand command = new SQLiteCommand())
                    {
                    command.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES ('ProtocolClassMainSettings.Attachments',@SET_Value);";
                    command.Parameters.Add("@SET_Value", DbType.String);
                    command.Parameters["@SET_Value"].Value = lista[i];
                    // A failed insert returns false at once, keeping the rows already inserted by
                    // this call and dropping the remaining entries.
                    if (owner.WykonajPolecenie(command, null) == false)
                    {
                        return false;
                    }
                    }
                }
                return true;
            } else
            {
                return false;
            }
        }

        internal bool AttachmentsClear()
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "DELETE FROM `SettingShortString` WHERE `SET_Key`='ProtocolClassMainSettings.Attachments'";
            bool return_value = owner.WykonajPolecenie(command, null);
            command.Dispose();
            // isModified is set whether or not the delete succeeded, and therefore also on every
            // AttachmentsSave call.
            owner.isModified = true;
            return return_value;
        }
    }
}
