using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Static arithmetic helpers. Methods_C_Mathematics (DT_C_Long_operation.cs) is its method set.
    /// </summary>
    public class C_Mathematics : AL4_object
    {
        public static int First_localize_item = 0;
        public static C_Mathematics NoneObj_C_Mathematics;
        public static C_Mathematics DummyObj_C_Mathematics;
        public static FixAStr DATA = new FixAStr(new string[] { "" });

        public override int RTTI_object_type() { return 121; }
        public override int RTTI_object_field_count() { return 1; }
        public override string RTTI_object_field_name(int index)
        {
            switch (index) { case 0: return "DATA"; }
            return "";
        }
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
            }
            return 0;
        }
        public override string RTTI_object_get_string(int index, int Index_in_array) { return ""; }
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { return false; }
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) { return false; }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { return false; }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { return false; }

        public C_Mathematics Write
        {
            get { return (C_Mathematics)write; }
            set { write = value; }
        }
        public static Ref_obj New()
        {
            C_Mathematics result = new C_Mathematics();
            result.hard_link = new Ref_obj(result, 0);
            result.weak_link = new Ref_obj(result, 1);
            result.Write = result;
            Do_init_fields(result);
            return result.hard_link;
        }
        public static void Do_init_fields(C_Mathematics Result)
        {
        }
        public static Ref_obj New_nofields()
        {
            C_Mathematics result = new C_Mathematics();
            result.hard_link = new Ref_obj(result, 2);
            result.weak_link = new Ref_obj(result, 1);
            result.Write = result;
            return result.hard_link;
        }
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj result = New();
            result.Obj.Owned_by(owner);
            return result;
        }
        public static void init_class_C_Mathematics()
        {
            NoneObj_C_Mathematics = (C_Mathematics)New_nofields().Obj;
            NoneObj_C_Mathematics.hard_link.Count = -1;
            NoneObj_C_Mathematics.Is_NONE_object = true;
            DummyObj_C_Mathematics = (C_Mathematics)New_nofields().Obj;
            NoneObj_C_Mathematics.write = DummyObj_C_Mathematics;
            NoneObj_C_Mathematics.DO = new Noneclass_C_Mathematics(NoneObj_C_Mathematics);
            DummyObj_C_Mathematics.DO = new Noneclass_C_Mathematics(DummyObj_C_Mathematics);
        }
        public override AL4_object NONE_base_obj() { return null; }
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Mathematics.hard_link; }
        public Methods_C_Mathematics Do
        {
            get { return (Methods_C_Mathematics)DO; }
        }
        public C_Mathematics()
        {
            DO = new Methods_C_Mathematics(this);
        }

        public static double M_Absolute_number(double X_N)
        {
            return Math.Abs(X_N);
        }

        /// <summary>
        /// -1, 0 or 1.
        /// </summary>
        public static int M_Sign_of_number(double X_N)
        {
            if (X_N > 0) return 1;
            if (X_N < 0) return -1;
            return 0;
        }

        public static double M_Square(double X_N)
        {
            return X_N * X_N;
        }

        public static double M_Sqrt(double X_N)
        {
            return Math.Sqrt(X_N);
        }

        public static double M_PI()
        {
            return Math.PI;
        }

        /// <summary>
        /// Sine of an angle in radians.
        /// </summary>
        public static double M_Sin(double X_A)
        {
            return Math.Sin(X_A);
        }

        /// <summary>
        /// Cosine of an angle in radians.
        /// </summary>
        public static double M_Cos(double X_A)
        {
            return Math.Cos(X_A);
        }

        /// <summary>
        /// Nearest whole number; halves go away from zero (2.5 gives 3, -2.5 gives -3).
        /// </summary>
        public static double M_Round(double X_N)
        {
            return Math.Round(X_N, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Equal up to floating-point noise: the difference is at most 1e-9 of the larger
        /// magnitude (and at most 1e-12 near zero).
        /// </summary>
        public static bool M_Almost_eq(double X_A, double X_B)
        {
            double diff = Math.Abs(X_A - X_B);
            double scale = Math.Max(Math.Abs(X_A), Math.Abs(X_B));
            return diff <= 1e-12 || diff <= scale * 1e-9;
        }

        /// <summary>
        /// Within an absolute distance of 1e-6, a looser test than M_Almost_eq for values near
        /// zero (a cosine at 90 degrees, a width that should be 0).
        /// </summary>
        public static bool M_Near(double X_A, double X_B)
        {
            return Math.Abs(X_A - X_B) < 1e-6 || M_Almost_eq(X_A, X_B);
        }

        /// <summary>
        /// Reads the number at the start of X_S: leading spaces are skipped, a sign, digits, a
        /// decimal point ("." or ",") and an exponent are taken, and anything after the number is
        /// ignored ("12.5px" gives 12.5, "45000.25;" gives 45000.25). Text without a number gives 0.
        /// </summary>
        public static double M_Real(string X_S)
        {
            if (X_S == null) return 0;
            int i = 0;
            int n = X_S.Length;
            while (i < n && char.IsWhiteSpace(X_S[i])) i++;
            int start = i;
            if (i < n && (X_S[i] == '+' || X_S[i] == '-')) i++;
            int digits = 0;
            while (i < n && X_S[i] >= '0' && X_S[i] <= '9') { i++; digits++; }
            if (i < n && (X_S[i] == '.' || X_S[i] == ','))
            {
                int j = i + 1;
                int frac = 0;
                while (j < n && X_S[j] >= '0' && X_S[j] <= '9') { j++; frac++; }
                if (frac > 0 || digits > 0) { i = j; digits += frac; }
            }
            if (digits == 0) return 0;
            if (i < n && (X_S[i] == 'e' || X_S[i] == 'E'))
            {
                int j = i + 1;
                if (j < n && (X_S[j] == '+' || X_S[j] == '-')) j++;
                int exp = 0;
                while (j < n && X_S[j] >= '0' && X_S[j] <= '9') { j++; exp++; }
                if (exp > 0) i = j;
            }
            string number = X_S.Substring(start, i - start).Replace(',', '.');
            double result;
            if (double.TryParse(number, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return 0;
        }
    }

    public class Noneclass_C_Mathematics : Methods_C_Mathematics
    {
        public Noneclass_C_Mathematics(C_Mathematics obj_this) : base(obj_this) { }
        public override void Erase() { }
    }
}
