/*
 * Reads, adds, edits, removes and flags the department rows (loaidv = 1) of current.dmdonvi in
 * PostgreSQL, and writes entries to current.nhatky. Each operation builds an SQL string and passes
 * it to CmdPgSQL. Values go into the text either through toSqlText, which doubles single quotes,
 * or through the toPgVAR and toVFormat helpers. The two GetDsKhoa overloads return grid-ready
 * tables in which code columns become labels and booleans. The grid helpers re-find a row in a
 * GridEX grid by column value, such as the row next to a given one. Every method is static, so no
 * state is kept between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Janus.Windows.GridEX;

using OTH;
using OTH.Common;
using OTH.ClsPostgres;

namespace DmKhoa
{
    /// <summary>
    /// Static helper class with no fields; each call builds its own SQL and runs it at once, so
    /// calls can come in any order.
    /// </summary>
    class AdapterDmKhoa
    {
        #region Function
        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal. Null becomes an empty string,
        /// so the column gets '' rather than NULL, and each quote is doubled: A'B becomes A''B.
        /// </summary>
        private static String toSqlText(String value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Lists departments filtered on the xoa flag, sorted by madv. The CASE turns khoaduoc 0 to
        /// 9 into a label, and any other number gives a null tenkhoaduoc. The flag columns map '0'
        /// to false and '1' to true, and any other text gives null.
        /// </summary>
        public static DataTable GetDsKhoa(String xoa)
        {
            #region [ Tao cau lenh truy van ]
            // The SQL is built by repeated concatenation, so each piece ends with a space or comma
            // to keep its tokens apart from the next piece.
            String LSQL = "";
            LSQL = LSQL + "select dv.madv,dv.tendv,dv.diachi,dv.dienthoai,dv.khoaduoc,dv.khocp,cp.diengiai, ";
            LSQL = LSQL + "   case when current.isnull(dv.khoaduoc,0) = 0 then 'Khoa' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 1 then 'Khoa dược' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 2 then 'Nhà thuốc' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 3 then 'Khoa Ngoại trú' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 4 then 'Khoa Nội trú' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 5 then 'Khoa Cận Lâm Sàng' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 6 then 'Tài Chánh' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 7 then 'Ban Giám Đốc' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 8 then 'Hành chánh' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 9 then 'Khác' ";
            LSQL = LSQL + "   end as tenkhoaduoc,  ";
            LSQL = LSQL + "   case when current.isnull(dv.dieutri,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.dieutri,'0') = '1' then true  ";
            LSQL = LSQL + "   end as dieutri,dv.vietngan,  ";
            LSQL = LSQL + "   case when current.isnull(dv.cc,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.cc,'0') = '1' then true  ";
            LSQL = LSQL + "   end as capcuu, ";
            LSQL = LSQL + "   case when current.isnull(dv.khuvucdacbiet,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.khuvucdacbiet,'0') = '1' then true ";
            LSQL = LSQL + "   end as khuvucdacbiet, ";
            LSQL = LSQL + "   dvcha.stt_hrm, dvcha.madvcha, dvcha.tendvcha, coalesce(dv.xoa,0) as xoa, ";
            LSQL = LSQL + "   dv.ma_medisoft, manv_truongkhoa ";
            LSQL = LSQL + " from current.dmdonvi dv ";
            LSQL = LSQL + " left join current.dmkhocp cp on cp.khocp = dv.khocp ";
            LSQL = LSQL + " left join current.dmdonvicha dvcha on dvcha.madvcha = dv.madvcha ";
            LSQL = LSQL + " where dv.loaidv = 1 ";
            // The filter is compared as quoted text against coalesce(dv.xoa,0), as the select
            // list shows it, so rows whose xoa is null count as in use.
            LSQL = LSQL + "   and coalesce(dv.xoa,0) = '" + toSqlText(xoa) + "'";
            LSQL = LSQL + " order by madv ";
            LSQL = LSQL + " ";
            #endregion
            return CmdPgSQL.GetDataTable(LSQL);
        }
        /// <summary>
        /// Returns every department whatever its xoa flag. It also returns the dichvu, dvyc and
        /// khoakb flags and ma_khoa_cv2348, which the filtered overload leaves out, so a grid bound
        /// to either table must handle both column sets.
        /// </summary>
        public static DataTable GetDsKhoa()
        {
            #region [ Tao cau lenh truy van ]
            String LSQL = "";
            LSQL = LSQL + "select dv.madv,dv.tendv,dv.diachi,dv.dienthoai,dv.khoaduoc,dv.khocp,cp.diengiai, ";
            LSQL = LSQL + "   case when current.isnull(dv.khoaduoc,0) = 0 then 'Khoa' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 1 then 'Khoa dược' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 2 then 'Nhà thuốc' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 3 then 'Khoa Ngoại trú' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 4 then 'Khoa Nội trú' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 5 then 'Khoa Cận Lâm Sàng' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 6 then 'Tài Chánh' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 7 then 'Ban Giám Đốc' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 8 then 'Hành chánh' ";
            LSQL = LSQL + "        when current.isnull(dv.khoaduoc,0) = 9 then 'Khác' ";
            LSQL = LSQL + "   end as tenkhoaduoc,  ";
            LSQL = LSQL + "   case when current.isnull(dv.dieutri,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.dieutri,'0') = '1' then true  ";
            LSQL = LSQL + "   end as dieutri,dv.vietngan,  ";
            LSQL = LSQL + "   case when current.isnull(dv.cc,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.cc,'0') = '1' then true  ";
            LSQL = LSQL + "   end as capcuu, ";
            LSQL = LSQL + "   case when current.isnull(dv.khuvucdacbiet,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.khuvucdacbiet,'0') = '1' then true ";
            LSQL = LSQL + "   end as khuvucdacbiet, ";
            LSQL = LSQL + "   case when current.isnull(dv.dichvu,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.dichvu,'0') = '1' then true ";
            LSQL = LSQL + "   end as dichvu, ";
            LSQL = LSQL + "   case when current.isnull(dv.dvyc,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.dvyc,'0') = '1' then true ";
            LSQL = LSQL + "   end as dvyc, ";
            LSQL = LSQL + "   case when current.isnull(dv.khoakb,'0') = '0' then false ";
            LSQL = LSQL + "        when current.isnull(dv.khoakb,'0') = '1' then true ";
            LSQL = LSQL + "   end as khoakb, ";
            LSQL = LSQL + "   dvcha.stt_hrm, dvcha.madvcha, dvcha.tendvcha, coalesce(dv.xoa,0) as xoa, ";
            LSQL = LSQL + "   dv.ma_medisoft, dv.ma_khoa_cv2348, manv_truongkhoa ";
            LSQL = LSQL + " from current.dmdonvi dv ";
            LSQL = LSQL + " left join current.dmkhocp cp on cp.khocp = dv.khocp ";
            LSQL = LSQL + " left join current.dmdonvicha dvcha on dvcha.madvcha = dv.madvcha ";
            LSQL = LSQL + " where dv.loaidv = 1 ";
            LSQL = LSQL + " order by madv ";
            LSQL = LSQL + " ";
            #endregion
            // Runs the finished query through CmdPgSQL and returns its table as is.
            return CmdPgSQL.GetDataTable(LSQL);
        }
        /// <summary>
        /// Removes the row outright, unlike SuDung, which only changes the xoa flag.
        /// </summary>
        public static void Delete(String pMadv)
        {
            try
            {
                // Both sides are upper-cased, so the code matches whatever its case.
                String LSQL = "delete from current.dmdonvi " +
                    " where upper(madv) = upper({0}) ".toVFormat(pMadv.toPgVAR());
                // Any exception from this call is caught below and rethrown through newException,
                // with the current method and pMadv passed along.
                CmdPgSQL.ExecuteSQL(LSQL);
            }
            catch (Exception ex) { throw ex.newException(new System.Diagnostics.StackFrame().GetMethod(), pMadv); }
        }
        /// <summary>
        /// Every value is written as quoted text, including khoaduoc. loaidv is fixed at 1 so the
        /// new row passes the loaidv filter of both GetDsKhoa overloads. xoa is not set here.
        /// </summary>
        public static void Insert(string pMaNhom, string pTenNhom, string pDiaChi, string pDienThoai,
            string pKhoaDuoc, string pDieuTri, string pVietNgan, string pCapCuu, string pKhoCP, string pDacBiet,
            string pSTT_HRM, string pMaDVCha, string pMa_Medisoft, String pDichVu, String pDVYC,
            String pMaKhoaCV2348, String pKhoaKB, String manv_truongkhoa)
        {
            try
            {
                // The column list and the values list must stay in the same order. Adding a column
                // means editing both lists at the same position.
                String LSQL = @"insert into current.dmdonvi(madv,tendv,diachi,dienthoai,khoaduoc,loaidv,dieutri,
                            vietngan,cc,khocp,khuvucdacbiet,
                            stt_hrm, madvcha,
                            ma_medisoft,dichvu,dvyc,ma_khoa_cv2348, khoakb, manv_truongkhoa)
                            values ('" + toSqlText(pMaNhom) + "','" + toSqlText(pTenNhom) + "','" +
                        toSqlText(pDiaChi) + "','" + toSqlText(pDienThoai) + "','" + toSqlText(pKhoaDuoc) + "',1," + "'" + toSqlText(pDieuTri) + "','" +
                        toSqlText(pVietNgan) + "','" + toSqlText(pCapCuu) + "','" + toSqlText(pKhoCP) + "','" + toSqlText(pDacBiet) + "', '" + toSqlText(pSTT_HRM) + "',  '" + toSqlText(pMaDVCha) +
                         "', '" + toSqlText(pMa_Medisoft) + "', '" + toSqlText(pDichVu) + "','" + toSqlText(pDVYC) + "', '" + toSqlText(pMaKhoaCV2348) + "', '" + toSqlText(pKhoaKB)
                         + "','" + toSqlText(manv_truongkhoa) + "') ";
                CmdPgSQL.ExecuteSQL(LSQL);
            }
            catch (Exception ex) { throw ex.newException(new System.Diagnostics.StackFrame().GetMethod()); }
        }
        /// <summary>
        /// Overwrites every editable column of the row whose madv equals pMaNhom. loaidv and xoa
        /// are left unchanged. The key is compared as written, without the upper() used by Delete
        /// and GetTendv.
        /// </summary>
        public static void Update(string pMaNhom, string pTenNhom, string pDiaChi, string pDienThoai,
            string pKhoaDuoc, string pDieuTri, string pVietNgan, string pCapCuu, string pKhoCP, string pDacBiet,
            string pSTT_HRM, string pMaDVCha, string pMa_Medisoft, String pDichVu, String pDVYC,
            String pMaKhoaCV2348, String pKhoaKB, String manv_truongkhoa)
        {
            try
            {
                // Null arguments become '' through toSqlText, so passing null clears a column to
                // empty text rather than leaving it unchanged.
                String LSQL = "update current.dmdonvi " +
                " set " +
                "   tendv     = '" + toSqlText(pTenNhom) + "', " +
                "   diachi    = '" + toSqlText(pDiaChi) + "', " +
                "   dienthoai = '" + toSqlText(pDienThoai) + "', " +
                "   khoaduoc  = '" + toSqlText(pKhoaDuoc) + "', " +
                "   dieutri   = '" + toSqlText(pDieuTri) + "', " +
                "   vietngan  = '" + toSqlText(pVietNgan) + "', " +
                "   cc = '" + toSqlText(pCapCuu) + "', " +
                "   khocp = '" + toSqlText(pKhoCP) + "', " +
                "   khuvucdacbiet = '" + toSqlText(pDacBiet) + "', " +
                "   stt_hrm = '" + toSqlText(pSTT_HRM) + "', " +
                "    madvcha = '" + toSqlText(pMaDVCha) + "', " +
                "    ma_medisoft = '" + toSqlText(pMa_Medisoft) + "', " +
                "    dichvu = '" + toSqlText(pDichVu) + "', " +
                "    dvyc = '" + toSqlText(pDVYC) + "', " +
                "    khoakb = '" + toSqlText(pKhoaKB) + "', " +
                "    ma_khoa_cv2348 = '" + toSqlText(pMaKhoaCV2348) + "', " +
                "    manv_truongkhoa = '" + toSqlText(manv_truongkhoa) + "' " +
                "  where madv  = '" + toSqlText(pMaNhom) + "'";
                CmdPgSQL.ExecuteSQL(LSQL);
            }
            catch (Exception ex) { throw ex.newException(new System.Diagnostics.StackFrame().GetMethod()); }
        }
        /// <summary>
        /// Returns the tendv value that CmdPgSQL.GetString reads from the query result.
        /// </summary>
        public static String GetTendv(String pMadv)
        {
            // Both sides are upper-cased here, so the lookup ignores case, as Delete does.
            String LSQL = "select tendv " +
               " from current.dmdonvi " +
               " where upper(madv) = upper(" + pMadv.toPgVAR() + ") ";
            return CmdPgSQL.GetString(LSQL);
        }
        /// <summary>
        /// Builds the log insert without running it. GhiNhatKy runs it, and other callers can run
        /// the text themselves. ngaygio is always the database server's current_timestamp, not the
        /// client clock.
        /// </summary>
        public static String xSQLGhiNhatKy(string pTaiKhoan, string pTenMay, string pTacVu, string pSoHD, string pNoiDung, string pModule)
        {
            String sql = " insert into current.nhatky(taikhoan,ngaygio,tenmay,tacvu,hoadon,module,noidung) 	" +
                     " values (:taikhoan,current_timestamp,:tenmay,:tacvu,:hoadon,:module,:noidung) ";
            // Each :name placeholder is replaced in the text by the toPgVAR form of its argument,
            // so the placeholder names here must match those in the values list.
            sql = sql.replacePgPara("taikhoan", pTaiKhoan.toPgVAR());
            sql = sql.replacePgPara("tenmay", pTenMay.toPgVAR());
            sql = sql.replacePgPara("tacvu", pTacVu.toPgVAR());
            sql = sql.replacePgPara("noidung", pNoiDung.toPgVAR());
            sql = sql.replacePgPara("hoadon", pSoHD.toPgVAR());
            sql = sql.replacePgPara("module", pModule.toPgVAR());
            return sql;
        }
        /// <summary>
        /// Builds the log statement through xSQLGhiNhatKy and runs it straight away.
        /// </summary>
        public static void GhiNhatKy(string pTaiKhoan, string pTenMay, string pTacVu, string pSoHD, string pNoiDung, string pModule)
        {
            CmdPgSQL.ExecuteSQL(xSQLGhiNhatKy(pTaiKhoan, pTenMay, pTacVu, pSoHD, pNoiDung, pModule));
        }
        /// <summary>
        /// Sets the xoa flag that the filtered GetDsKhoa compares against. For example, after
        /// SuDung("K01", 1), GetDsKhoa("0") no longer lists K01, but GetDsKhoa("1") does. The
        /// loaidv = 1 condition limits the update to department rows.
        /// </summary>
        public static void SuDung(String pMaDV, int iXoa)
        {
            String LSQL = "update current.dmdonvi " +
                "set " +
                "   xoa    = {0} ".toVFormat(iXoa) +
                " where madv = '" + toSqlText(pMaDV) + "'" +
                "   and loaidv = 1 ";
            CmdPgSQL.ExecuteSQL(LSQL);
        }
        /// <summary>
        /// Clears and focuses any control through reflection. sender must expose a settable Text
        /// property and a public Focus method with no parameters, or the call throws.
        /// </summary>
        public static void FindCancel(object sender)
        {
            try
            {
                // Clear text
                sender.GetType().GetProperty("Text").SetValue(sender, "", null);

                // Focus
                MethodInfo focus = sender.GetType().GetMethod("Focus");
                focus.Invoke(sender, null);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Moves the grid's current position to the first row whose column col equals value. An
        /// empty value skips the search, but the grid is still selected. A null value is not equal
        /// to "", so it reaches Find.
        /// </summary>
        public static void dgFindRow(GridEX dg, String col, String value)
        {
            if (value != "")
                dg.Find(dg.RootTable.Columns[col], ConditionOperator.Equal, value, -1, 1);
            dg.Select();
        }
        /// <summary>
        /// Returns the col value of the row next to iRow, stepping back when iRow is the last row.
        /// With RowCount 5, iRow 4 gives row 3 and iRow 2 gives row 3. With one row or none the
        /// result is "", and the row is not read.
        /// </summary>
        public static String dgFindNextValue(GridEX dg, String col, int iRow)
        {
            String str = "";
            if (dg.RowCount > 1)
            {
                if (dg.RowCount - 1 == iRow)
                    iRow--;
                else
                    iRow++;

                // The row's data item is cast to DataRowView, so this expects the grid to be bound
                // to a DataTable or DataView.
                DataRow dr = ((DataRowView)dg.GetRow(iRow).DataRow).Row;
                if (dr != null) str = dr[col] + "";
            }
            return str;
        }
        /// <summary>
        /// Finds the row next to iRow by its col value. When the grid has one row or none, the
        /// value is "", so dgFindRow only selects the grid. If several rows share that value, the
        /// search depends on Find, not on the row position.
        /// </summary>
        public static void dgFindNextRow(GridEX dg, String col, int iRow)
        {
            dgFindRow(dg, col, dgFindNextValue(dg, col, iRow));
        }
        #endregion
    }
}
