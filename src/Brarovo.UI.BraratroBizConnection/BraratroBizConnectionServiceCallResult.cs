/*
 * Wraps the outcome of a braratro.biz registration call as a success flag plus, on success, the
 * connection test list.
 */
using Brarovo.Data;
using System.Collections.Generic;

namespace Brarovo.UI.BraratroBizConnection
{
    // Оболочка для результата вызова сервиса регистрации в braratro.biz
    public class BraratroBizConnectionServiceCallResult
    {
        public bool Success { get; private set; }
        public List<ConnectionTest> ConnectionTests { get; private set; }

        /// <summary>
        /// Private, so results come only from the two factories, which keep Success and
        /// ConnectionTests consistent.
        /// </summary>
        private BraratroBizConnectionServiceCallResult() {}

        public static BraratroBizConnectionServiceCallResult CreateSuccess(List<ConnectionTest> connectionTests)
        {
            BraratroBizConnectionServiceCallResult result = new BraratroBizConnectionServiceCallResult();
            result.Success = true;
            result.ConnectionTests = connectionTests;
            return result;
        }

        public static BraratroBizConnectionServiceCallResult CreateFailed()
        {
            BraratroBizConnectionServiceCallResult result = new BraratroBizConnectionServiceCallResult();
            result.Success = false;
            // A failed result carries null tests, so callers must check Success before reading
            // ConnectionTests.
            result.ConnectionTests = null;
            return result;
        }
    }
}
