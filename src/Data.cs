/*
 * Pairs an ID with a par value. Its two static methods fit Comparison<Data>, so a list can be
 * sorted by ID in either direction.
 */
using System;

public class Data {
        /*変数定義*/
        /***************************************/

        public int ID;
        public int par;

        /***************************/
        // コンストラクタ
        /***************************/
        public Data(int ID, int par) {
                this.ID = ID;
                this.par = par;
        }

        /***************************/
        // ID昇順のComparison
        /***************************/
        public static int CompareIDAsc(Data a, Data b) {
                // In ascending order, null items sort before any item, and two nulls count as
                // equal.
                if (a == null) {
                        if (b == null) {
                                return 0;
                        } else {
                                return -1;
                        }
                }
                if (b == null) {
                        return 1;
                }

                return a.ID.CompareTo(b.ID);
        }
        /***************************/
        // ID降順のComparison
        /***************************/
        public static int CompareIDDesc(Data a, Data b) {
                // Here nulls sort after every item, so the descending order exactly mirrors the
                // ascending one.
                if (a == null) {
                        if (b == null) {
                                return 0;
                        } else {
                                return 1;
                        }
                }
                if (b == null) {
                        return -1;
                }

                // Swapping the operands reverses the order: with IDs 3 and 7 it returns 1, which
                // puts 7 first.
                return b.ID.CompareTo(a.ID);
        }
}
