namespace Vehicle.Diagnostics
{
    public static partial class UnitCatalog
    {
        /// <summary>
        /// The unit set of a measurement unit: the catalog field of the same name. Units without a
        /// set of their own give null.
        /// </summary>
        internal static ParameterSet GetParameterSet(MeasurementUnit unit)
        {
            System.Reflection.FieldInfo field = typeof(UnitCatalog).GetField(unit.ToString(), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            return field == null ? null : (ParameterSet)field.GetValue(null);
        }

        private sealed partial class DelegateCache
        {
            // The label getters hide their text like the string table's accessors do: each
            // returns a placeholder made from its own name.

            internal string qla()
            {
                return "qla";
            }

            internal string qlb()
            {
                return "qlb";
            }

            internal string qlc()
            {
                return "qlc";
            }

            internal string qld()
            {
                return "qld";
            }

            internal string qle()
            {
                return "qle";
            }

            internal string qlf()
            {
                return "qlf";
            }

            internal string qlg()
            {
                return "qlg";
            }

            internal string qlh()
            {
                return "qlh";
            }

            internal string qli()
            {
                return "qli";
            }

            internal string qlj()
            {
                return "qlj";
            }

            internal string qlk()
            {
                return "qlk";
            }

            internal string qll()
            {
                return "qll";
            }

            internal string qlm()
            {
                return "qlm";
            }

            internal string qln()
            {
                return "qln";
            }

            internal string qlo()
            {
                return "qlo";
            }

            internal string qlp()
            {
                return "qlp";
            }

            internal string qlq()
            {
                return "qlq";
            }

            internal string qlr()
            {
                return "qlr";
            }

            internal string qls()
            {
                return "qls";
            }

            internal string qlt()
            {
                return "qlt";
            }

            internal string qlu()
            {
                return "qlu";
            }

            internal string qlv()
            {
                return "qlv";
            }

            internal string qlw()
            {
                return "qlw";
            }

            internal string qlx()
            {
                return "qlx";
            }

            internal string qly()
            {
                return "qly";
            }

            internal string qlz()
            {
                return "qlz";
            }

            internal string qma()
            {
                return "qma";
            }

            internal string qmb()
            {
                return "qmb";
            }

            internal string qmc()
            {
                return "qmc";
            }

            internal string qmd()
            {
                return "qmd";
            }

            internal string qme()
            {
                return "qme";
            }

            internal string qmf()
            {
                return "qmf";
            }

            internal string qmg()
            {
                return "qmg";
            }

            internal string qmh()
            {
                return "qmh";
            }

            internal string qmi()
            {
                return "qmi";
            }

            internal string qmj()
            {
                return "qmj";
            }

            internal string qmk()
            {
                return "qmk";
            }

            internal string qml()
            {
                return "qml";
            }

            internal string qmm()
            {
                return "qmm";
            }

            internal string qmn()
            {
                return "qmn";
            }

            internal string qmo()
            {
                return "qmo";
            }

            internal string qmp()
            {
                return "qmp";
            }

            internal string qmq()
            {
                return "qmq";
            }

            internal string qmr()
            {
                return "qmr";
            }

            internal string qms()
            {
                return "qms";
            }

            internal string qmt()
            {
                return "qmt";
            }

            internal string qmu()
            {
                return "qmu";
            }

            internal string qmv()
            {
                return "qmv";
            }

            internal string qmw()
            {
                return "qmw";
            }

            internal string qmx()
            {
                return "qmx";
            }

            internal string qmy()
            {
                return "qmy";
            }

            internal string qmz()
            {
                return "qmz";
            }

            internal string qna()
            {
                return "qna";
            }

            internal string qnb()
            {
                return "qnb";
            }

            internal string qnc()
            {
                return "qnc";
            }

            internal string qnd()
            {
                return "qnd";
            }

            internal string qne()
            {
                return "qne";
            }

            internal string qnf()
            {
                return "qnf";
            }

            internal string qng()
            {
                return "qng";
            }

            internal string qnh()
            {
                return "qnh";
            }

            internal string qni()
            {
                return "qni";
            }

            internal string qnj()
            {
                return "qnj";
            }

            internal string qnk()
            {
                return "qnk";
            }

            internal string qnl()
            {
                return "qnl";
            }

            internal string qnm()
            {
                return "qnm";
            }

            internal string qnn()
            {
                return "qnn";
            }

            internal string qno()
            {
                return "qno";
            }

            internal string qnp()
            {
                return "qnp";
            }

            internal string qnq()
            {
                return "qnq";
            }

            internal string qnr()
            {
                return "qnr";
            }

            internal string qns()
            {
                return "qns";
            }

            internal string qnt()
            {
                return "qnt";
            }

            internal string qnu()
            {
                return "qnu";
            }

            internal string qnv()
            {
                return "qnv";
            }

            internal string qnw()
            {
                return "qnw";
            }

            internal string qnx()
            {
                return "qnx";
            }

            internal string qny()
            {
                return "qny";
            }

            internal string qnz()
            {
                return "qnz";
            }

            internal string qoa()
            {
                return "qoa";
            }

            internal string qob()
            {
                return "qob";
            }

            internal string qoc()
            {
                return "qoc";
            }

            internal string qod()
            {
                return "qod";
            }

            internal string qoe()
            {
                return "qoe";
            }

            internal string qof()
            {
                return "qof";
            }

            internal string qog()
            {
                return "qog";
            }

            internal string qoh()
            {
                return "qoh";
            }

            internal string qoi()
            {
                return "qoi";
            }

            internal string qoj()
            {
                return "qoj";
            }

            internal string qok()
            {
                return "qok";
            }

            internal string qol()
            {
                return "qol";
            }

            internal string qom()
            {
                return "qom";
            }

            internal string qon()
            {
                return "qon";
            }

            internal string qoo()
            {
                return "qoo";
            }

            internal string qop()
            {
                return "qop";
            }

            internal string qoq()
            {
                return "qoq";
            }

            internal string qor()
            {
                return "qor";
            }

            internal string qos()
            {
                return "qos";
            }

            internal string qot()
            {
                return "qot";
            }

            internal string qou()
            {
                return "qou";
            }

            internal string qov()
            {
                return "qov";
            }

            internal string qow()
            {
                return "qow";
            }

            internal string qox()
            {
                return "qox";
            }

            internal string qoy()
            {
                return "qoy";
            }

            internal string qoz()
            {
                return "qoz";
            }

            internal string qpa()
            {
                return "qpa";
            }

            internal string qpb()
            {
                return "qpb";
            }

            internal string qpc()
            {
                return "qpc";
            }

            internal string qpd()
            {
                return "qpd";
            }

            internal string qpe()
            {
                return "qpe";
            }

            internal string qpf()
            {
                return "qpf";
            }

            internal string qpg()
            {
                return "qpg";
            }

            internal string qph()
            {
                return "qph";
            }

            internal string qpi()
            {
                return "qpi";
            }

            internal string qpj()
            {
                return "qpj";
            }

            internal string qpk()
            {
                return "qpk";
            }

            internal string qpl()
            {
                return "qpl";
            }

            internal string qpm()
            {
                return "qpm";
            }

            internal string qpn()
            {
                return "qpn";
            }

            internal string qpo()
            {
                return "qpo";
            }

            internal string qpp()
            {
                return "qpp";
            }

            internal string qpq()
            {
                return "qpq";
            }

            internal string qpr()
            {
                return "qpr";
            }

            internal string qps()
            {
                return "qps";
            }

            internal string qpt()
            {
                return "qpt";
            }

            internal string qpu()
            {
                return "qpu";
            }

            internal string qpv()
            {
                return "qpv";
            }

            internal string qpw()
            {
                return "qpw";
            }

            internal string qpx()
            {
                return "qpx";
            }
        }
    }
}
