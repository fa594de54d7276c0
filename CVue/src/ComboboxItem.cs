using CDonnees;
using ProtectionHLname;
using System;
using System.Windows.Forms;

namespace CVue
{
    // classe permettant de stocker les élement du combo box de type temps
    public class ComboboxItemTypeTemps
    {
        public String Text { get; set; }
        public Options.type_temps Value { get; set; }

        public ComboboxItemTypeTemps(String T, Options.type_temps V)
        {
            Text = T;
            Value = V;
        }

        public override string ToString()
        {
            return Text;
        }
    }
    // classe permettant de stocker les élement du combo box de type de donnée
    public class ComboboxItemTypeDepl
    {
        public String Text { get; set; }
        public Options.type_donnee Value { get; set; }
        public ComboboxItemTypeDepl(string T, Options.type_donnee V)
        {
            Text = T;
            Value = V;
        }

        public override string ToString()
        {
            return Text;
        }
    }
    // classe permettant de stocker les élement du combo box des unité de temps
    public class ComboboxItemUnitTemps
    {
        public String Text { get; set; }
        public Options.unite_temps Value { get; set; }
        public ComboboxItemUnitTemps(String T, Options.unite_temps V)
        {
            Text = T;
            Value = V;
        }

        public override string ToString()
        {
            return Text;
        }
    }
    // classe permettant de stocker les élement du combo box des unité de déplacement
    public class ComboboxItemUnitDepl
    {
        public String Text { get; set; }
        public Options.unite_deplacement Value { get; set; }
        public ComboboxItemUnitDepl(String T, Options.unite_deplacement V)
        {
            Text = T;
            Value = V;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
