-- PeldaVan 数据库初始化脚本(T-SQL)：建立程序使用的全部表
-- 以只含 GO 的行分隔批次；在同一事务中执行，不创建数据库

-- 书目
CREATE TABLE tb_info (
	bk_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	bk_isbn nvarchar(50) NULL,
	bk_ean13 nvarchar(50) NULL,
	bk_name nvarchar(500) NULL,
	bk_subname nvarchar(500) NULL,
	bk_keyname nvarchar(500) NULL,
	bk_auth nvarchar(500) NULL,
	bk_class nvarchar(100) NULL,
	bk_kind nvarchar(100) NULL,
	prs_nme nvarchar(200) NULL,
	pub_plc nvarchar(100) NULL,
	pub_tme nvarchar(50) NULL,
	page_ct nvarchar(100) NULL,
	bk_pric nvarchar(50) NULL,
	bk_edit nvarchar(100) NULL,
	bk_vol nvarchar(100) NULL,
	bk_size nvarchar(100) NULL,
	bk_share nvarchar(100) NULL,
	bk_print nvarchar(100) NULL,
	bk_lang nvarchar(50) NULL,
	bk_seri nvarchar(200) NULL,
	bk_oth nvarchar(max) NULL,
	bk_py nvarchar(500) NULL,
	marctext nvarchar(max) NULL,
	ipt_tme datetime NULL,
	bk_state int NULL,
	bk_type nvarchar(50) NULL,
	bk_fz nvarchar(500) NULL,
	bk_905 nvarchar(500) NULL,
	user_id nvarchar(50) NULL,
	bk_pc nvarchar(50) NULL,
	updatetimes int NULL,
	bk_sysid int NULL,
	getdatatimes int NULL,
	lb_suit bit NULL
)
GO

-- 馆藏
CREATE TABLE tb_bookstore (
	barid nvarchar(50) NOT NULL PRIMARY KEY,
	bk_id int NULL,
	place nvarchar(100) NULL,
	store nvarchar(100) NULL,
	status bit NULL,
	state int NULL,
	zj_mny decimal(18,2) NULL,
	ipt_tme datetime NULL,
	msg nvarchar(max) NULL,
	oth nvarchar(max) NULL,
	user_id nvarchar(50) NULL,
	del_time datetime NULL,
	del_rsn int NULL,
	batch nvarchar(50) NULL,
	share_gcd nvarchar(100) NULL,
	dcgl_id int NULL
)
GO

-- 馆藏地
CREATE TABLE tb_place (
	id nvarchar(100) NOT NULL PRIMARY KEY,
	gcd nvarchar(100) NULL,
	oth nvarchar(500) NULL,
	share bit NULL
)
GO

-- 种次号(全馆)：分类号、下一个种次号
CREATE TABLE tb_tp_sn (
	tp_nme nvarchar(100) NOT NULL PRIMARY KEY,
	sn_max nvarchar(100) NULL
)
GO

-- 种次号(分馆)
CREATE TABLE tb_store_sn (
	store nvarchar(100) NOT NULL,
	tp_nme nvarchar(100) NOT NULL,
	sn_max nvarchar(100) NULL,
	PRIMARY KEY (store, tp_nme)
)
GO

-- 丛编索取号(全馆)
CREATE TABLE tb_tp_sn_suit (
	suit_nme nvarchar(200) NOT NULL PRIMARY KEY,
	sn_max nvarchar(100) NULL,
	sn_sqh nvarchar(100) NULL
)
GO

-- 丛编索取号(分馆)
CREATE TABLE tb_store_sn_suit (
	store nvarchar(100) NOT NULL,
	suit_nme nvarchar(200) NOT NULL,
	sn_max nvarchar(100) NULL,
	sn_sqh nvarchar(100) NULL,
	PRIMARY KEY (store, suit_nme)
)
GO

-- 借还日志
CREATE TABLE tb_borrowed (
	logid bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	logname nvarchar(50) NULL,
	logtime datetime NULL,
	rd_id nvarchar(50) NULL,
	zl_id nvarchar(50) NULL,
	zl_kind int NULL,
	username nvarchar(50) NULL
)
GO

-- 预约
CREATE TABLE tb_borrowpre (
	zl_id nvarchar(50) NOT NULL,
	zl_kind int NOT NULL,
	rd_id nvarchar(50) NULL,
	ctrl_date datetime NULL,
	start_date datetime NULL,
	over_date datetime NULL,
	username nvarchar(50) NULL,
	remarks nvarchar(max) NULL,
	PRIMARY KEY (zl_id, zl_kind)
)
GO

-- 读者
CREATE TABLE tb_reader (
	rd_id nvarchar(50) NOT NULL PRIMARY KEY,
	rd_name nvarchar(50) NULL
)
GO

-- 账目
CREATE TABLE tb_account (
	zl_id nvarchar(50) NULL,
	zl_kind int NULL
)
GO
