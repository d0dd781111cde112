/*
 * Evaluates a formula string in one variable x for a given value. postfijo turns the infix text
 * into postfix tokens with an operator stack, and evaluacion then runs those tokens on a value
 * stack. Both phases share the static pStack: evaluacion creates a new stack on each call, and
 * postfijo empties it before evaluation starts. The formula supports + - * / ^, parentheses, Pi,
 * and Sin, Cos, Tan, Log, Sqrt and Exp, written either capitalized or all upper case. Any
 * exception during parsing or evaluation makes the result 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BINARYTools
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class clsMathCalc
    {

        /// <summary>
        /// Shared by postfijo, where it holds operators and parentheses, and by evaluacion, where
        /// it holds operands. Because it is static, every caller uses the same instance.
        /// </summary>
        private static System.Collections.Stack pStack = null;

        /// <summary>
        /// 数式評価用のメソッド
        /// </summary>
        /// <param name="aMathStr"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double evaluacion(string aMathStr, Double x)
        {
            int i;
            string ope1, ope2;
            Double Valor1, Valor2;
            String[] Pol;
            String current;
            double resultado;

            try
            {
                // A new stack for each call, so nothing left over from an earlier failed call can
                // leak into this one.
                pStack = new System.Collections.Stack();
                // The result is a fixed 20-slot array; unused slots stay null.
                Pol = postfijo(aMathStr);

                resultado = 0;

                i = 0;

                for (; i < Pol.Length; i++)
                {
                    // The first null slot marks the end of the postfix tokens.
                    if (Pol[i] == null)
                    {
                        break;
                    }

                    current = Pol[i];

                    if (operador(current))
                    {
                        if (current == "+" || current == "-" || current == "*" || current == "/" || current == "^")
                        {

                            // The right operand is popped first. For "2-x" with x=5, the postfix
                            // is 2 x -, so Valor2=5, Valor1=2 and the result is -3. The stack
                            // holds both operand strings and earlier double results, and each one
                            // goes back through invariant-culture text to a double.
                            ope2 = Convert.ToString(pStack.Pop(), CultureInfo.InvariantCulture);
                            ope1 = Convert.ToString(pStack.Pop(), CultureInfo.InvariantCulture);

                            // --- 前のオペランド
                            if (ope2 == "x" || ope2 == "X")
                            {
                                Valor2 = x;
                            }
                            else
                            {
                                Valor2 = Convert.ToDouble(ope2, CultureInfo.InvariantCulture);
                            }

                            // --- 次のオペランド
                            if (ope1 == "x" || ope1 == "X")
                            {
                                Valor1 = x;
                            }
                            else
                            {
                                Valor1 = Convert.ToDouble(ope1, CultureInfo.InvariantCulture);
                            }

                            switch (current)
                            {
                                case "+":
                                    resultado = Valor1 + Valor2;
                                    pStack.Push(resultado);
                                    break;
                                case "-":
                                    resultado = Valor1 - Valor2;
                                    pStack.Push(resultado);
                                    break;
                                case "*":
                                    resultado = Valor1 * Valor2;
                                    pStack.Push(resultado);
                                    break;
                                case "/":
                                    resultado = Valor1 / Valor2;
                                    pStack.Push(resultado);
                                    break;
                                case "^":
                                    resultado = Math.Pow(Valor1, Valor2);
                                    pStack.Push(resultado);
                                    break;
                            }
                        }
                        else
                        {
                            // Pi takes no operand; it just pushes the constant.
                            if (current == "Pi" || current == "PI")
                            {
                                pStack.Push(Math.PI);
                            }
                            else
                            {
                                // Each named function pops exactly one operand and pushes its
                                // result. A token that matches no case here pops its operand and
                                // pushes nothing back.
                                ope1 = Convert.ToString(pStack.Pop(), CultureInfo.InvariantCulture);

                                // --- 次のオペランド
                                if (ope1 == "x" || ope1 == "X")
                                {
                                    Valor1 = x;
                                }
                                else
                                {
                                    Valor1 = Convert.ToDouble(ope1, CultureInfo.InvariantCulture);
                                }

                                switch (current)
                                {
                                    case "Tan":
                                        resultado = Math.Tan(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "TAN":
                                        resultado = Math.Tan(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "Cos":
                                        resultado = Math.Cos(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "COS":
                                        resultado = Math.Cos(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "Sin":
                                        resultado = Math.Sin(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "SIN":
                                        resultado = Math.Sin(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "Log":
                                        resultado = Math.Log(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "LOG":
                                        resultado = Math.Log(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "Sqrt":
                                        resultado = Math.Sqrt(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "SQRT":
                                        resultado = Math.Sqrt(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "Exp":
                                        resultado = Math.Exp(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                    case "EXP":
                                        resultado = Math.Exp(Valor1);
                                        pStack.Push(resultado);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Operands are tokens that start with a digit, or x or X. They are pushed
                        // as text, and x is replaced by its value only when an operator uses it.
                        pStack.Push(current);
                    }
                }

                // What remains on top is the value of the whole formula. An empty or malformed
                // formula makes Pop or Convert throw, and the catch turns that into 0.
                resultado = Convert.ToDouble(pStack.Pop(), CultureInfo.InvariantCulture);

                return resultado;

            }
            catch (Exception)
            {
                // Any failure returns 0, including too many tokens, unbalanced parentheses or
                // unparsable numbers. Division by zero raises no exception here and gives infinity
                // or NaN instead.
                return 0;
            }
        }

        /// <summary>
        /// Turns an infix formula into postfix tokens using operator precedence from prioridad. It
        /// must run with pStack already created and is meant to leave it empty.
        /// </summary>
        private static String[] postfijo(String ecuacion)
        {
            //20個以上は扱わない。
            string[] Postf = new string[20];
            int Long;
            int nextua = 0, a;
            int i;
            string ecu;

            String Figura = "";

            Long = ecuacion.Length;
            i = 0;

            for (; i < Long; i++)
            {
                ecu = ecuacion[i].ToString();

                int Numeros = 0;
                int Letras = 0;

                // Numbers, and the variable x, are operand tokens. Spaces and characters not
                // listed in any branch below are skipped.
                if (Char.IsDigit(ecu, 0) || ecu == "x" || ecu == "X")
                {
                    a = i;

                    if (a < Long)
                    {
                        // Reads digits and dots into one slot. Adding to a null string in C#
                        // starts the slot from the first character.
                        while (Char.IsDigit(ecuacion, a) || ecuacion[a].ToString() == ".")
                        {
                            Postf[nextua] += ecuacion[a].ToString();
                            a++;
                            Numeros++;

                            if (a == Long)
                            {
                                break;
                            }
                        }
                    }

                    if (Numeros > 0)
                    {
                        nextua++;
                        // Steps back one so that the loop's i++ lands on the first character after
                        // the number.
                        a--;
                    }

                    // --- オペランドが x だった場合は　data を push
                    if (ecu == "x" || ecu == "X")
                    {
                        // For x the digit loop reads nothing, so x becomes a token of its own and
                        // i stays where it is.
                        Postf[nextua] = ecu;
                        nextua++;
                    }

                    i = a;
                }
                else
                {
                    // --- 括弧があった場合
                    if (ecu == "(")
                    {
                        pStack.Push(ecu);
                    }
                    else
                    {
                        if (ecu == ")")
                        {
                            // A closing parenthesis moves operators to the output until the
                            // matching "(" is found, then drops the "(" itself.
                            while (pStack.Peek().ToString() != "(")
                            {
                                Postf[nextua] = pStack.Pop().ToString();
                                nextua++;
                            }
                            pStack.Pop();
                        }
                        else
                        {
                            // T, S, C, L, E and P are the first letters of function names and Pi;
                            // they are grouped here with the arithmetic signs.
                            if (ecu == "-" || ecu == "+" || ecu == "*" || ecu == "/" || ecu == "T" ||
                                ecu == "S" || ecu == "C" || ecu == "L" || ecu == "^" || ecu == "E" || ecu == "P")
                            {
                                a = i;
                                Figura = "";

                                // Collects a whole name such as "Sqrt". It stops at "Pi" so that
                                // the letters after it are read again on the next pass.
                                while (Char.IsLetter(ecuacion, a))
                                {
                                    Figura += ecuacion[a].ToString();
                                    a++;
                                    Letras++;

                                    if (Figura == "Pi" || Figura == "PI")
                                    {
                                        break;
                                    }
                                }

                                // Names go straight onto the stack with no popping. Their priority
                                // of 3 makes the next operator move them to the output, so
                                // "Sin(x)*2" becomes x Sin 2 *.
                                if (Letras > 0)
                                {
                                    pStack.Push(Figura);
                                    a--;
                                }

                                i = a;

                                if (Letras == 0)
                                {
                                    // Pops operators of equal or higher priority before this one
                                    // is pushed, which makes ^ left-associative as well. For
                                    // "2+3*4", + stays on the stack under *, so the output is 2 3
                                    // 4 * +, which gives 14.
                                    while (pStack.Count > 0 && pStack.Peek().ToString() != "(" && !(prioridad(pStack.Peek().ToString()) < prioridad(ecu)))
                                    {
                                        Postf[nextua] = pStack.Pop().ToString();
                                        nextua++;
                                        Letras++;
                                    }

                                    pStack.Push(ecu);
                                }
                            }
                        }
                    }
                }
            }

            // Whatever is still on the stack goes to the output, top first.
            while (pStack.Count > 0)
            {
                Postf[nextua] = pStack.Pop().ToString();

                nextua++;
            }

            return Postf;
        }

        /// <summary>
        /// 掛け算、割り算などの、計算の優先順位を返すメソッド
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private static int prioridad(string c)
        {
            // Higher numbers bind tighter. "(" and unknown tokens get -1, although "(" is never
            // compared here because the popping loop stops at it.
            if (c == "+" || c == "-")                          return 0;
            else if (c == "*" || c == "/")                     return 1;
            else if (c == "^")                                 return 2;
            else if (c == "Log" || c == "Sin" || c == "Cos" ||
                                   c == "Tan" || c == "Exp" || c == "Sqrt") return 3;
            else if (c == "LOG" || c == "SIN" || c == "COS" ||
                                   c == "TAN" || c == "EXP" || c == "SQRT") return 3;
            else if (c == "Pi" || c == "PI")                   return 3;
            else                                               return -1;
        }

        private static bool operador(string o)
        {
            // Only the first character is checked, so "3.5" counts as an operand and every other
            // non-x token counts as an operator.
            if (Char.IsDigit(o, 0) || o == "x" || o == "X") return  false;
            else
            {
                return true;
            }
        }
    }
}
