using System;

namespace MemberwiseClonen
{
    class Program
    {
        static void Main(string[] args)
        {
            // Erstellen der Instanz des Types Owner
            Owner Inhaber = new Owner();
            Inhaber.Name = "Hans Muster";
            Inhaber.Alter = 28;

            // Erstellen der Instanz des Types Account
            Account konto1 = new Account();
            konto1.Owner = Inhaber;
            konto1.AccountNo = 1;

            // Deklaration der Variablen des Types Account
            Account konto2;

            // Kopieren des Objektes
            konto2 = (Account)konto1.Clone();

            // Anzeige das die Hashwerte unterschiedlich sind
            Console.WriteLine("Hash des Originals: {0}", konto1.Owner.GetHashCode());
            // Object.GetHashCode is not overridden, so differing values mean distinct instances,
            // though equal values would not prove the same object.
            Console.WriteLine("Hash der Kopie:     {0}", konto2.Owner.GetHashCode());

            // Keeps the console window open until Enter is pressed.
            Console.ReadLine();
        }
    }

    /// <summary>
    /// Die Klasse Owner implementiert das IClonable Inteface
    /// </summary>
    public class Owner: System.ICloneable
    {
        string _Name;
        int _Alter;

        #region Eigenschaften
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public int Alter
        {
            get { return _Alter; }
            set { _Alter = value; }
        }
        #endregion Eigenschaften

        #region Methoden
        public object Clone()
        {
            // A shallow copy is enough here because Owner holds only a string and an int; strings
            // are immutable, so sharing the reference between copies is harmless.
            return this.MemberwiseClone();
        }
        #endregion Methoden
    }

    /// <summary>
    /// Die Klasse Account implementiert das IClonable Interface
    /// </summary>
    public class Account: System.ICloneable
    {
        int _AccountNo;
        Owner _Owner;

        #region Eigenschaften
        public int AccountNo
        {
            get { return _AccountNo; }
            set { _AccountNo = value; }
        }

        public Owner Owner
        {
            get { return _Owner; }
            set { _Owner = value; }
        }
        #endregion Eigenschaften

        #region Methoden
        public object Clone()
        {
            Account tmp;
            tmp = (Account) this.MemberwiseClone();
            // MemberwiseClone alone would leave both accounts pointing at the same Owner; cloning
            // it here gives the copy its own Owner. Throws NullReferenceException if Owner was
            // never set.
            tmp.Owner = (Owner)this.Owner.Clone();
            return tmp;
        }
        #endregion Methoden
    }
}
