-- Schema of the program's database for PostgreSQL 15 (db/setup.sh loads it, then db/seed.sql).
-- Tables of the SQLTable classes: table = class name, key column = KeyID (ids are max+1, made by
-- SQLTable.New, so plain integer keys); a class whose KeyID is hidden gets a key column "id",
-- and ctid, a system column name in PostgreSQL, is the column ct_id (the OleDb stand-in maps the name).

-- SQL Server functions that the literal SQL calls.
create function isnull(anycompatible, anycompatible) returns anycompatible language sql immutable as 'select coalesce($1, $2)';
create function getdate() returns timestamp language sql stable as 'select localtimestamp::timestamp';
create function len(text) returns integer language sql immutable as 'select length(rtrim($1))';
create function year(timestamp) returns integer language sql immutable as 'select extract(year from $1)::integer';
create function month(timestamp) returns integer language sql immutable as 'select extract(month from $1)::integer';

create table account (accid integer primary key, accname text, nature text, compid integer, acccode text, groupid integer, sgroupid integer, acctype text, allowneg integer, allowpost integer);
create table accountgroup (groupid integer primary key, groupname text, compid integer, nature text, grouptype text);
create table accountopening (accopid integer primary key, accid integer, accname text, dbamt double precision, cramt double precision, compid integer, yearid integer);
create table accountsettings (setid integer primary key, cashac integer, salesac integer, purchac integer, creditorac integer, debtorac integer, taxpay1ac integer, taxpay2ac integer, shipac integer, inschargeac integer, pfac integer, exciseac integer, exciseecac integer, exciseshecac integer, compid integer, salediscac integer, advcustac integer, advsupac integer, purchdiscac integer, serviceac integer, taxpur1ac integer, taxpur2ac integer, shippurac integer, pfpurac integer, excisepurac integer, inschargepurac integer, deposupac integer, depocustac integer, profitac integer, subconcreditorac integer, subconac integer, subconretainac integer, subcontaxac integer, recurrac integer, recurrexpac integer, recurrtaxac integer);
create table accountsubgroup (sgroupid integer primary key, sgroupname text, compid integer, groupid integer);
create table advsetdetail (advdid integer primary key, advid integer, invno text, invdate timestamp, invamount double precision, recamount double precision, balamount double precision, invid integer);
create table advsetheader (advid integer primary key, advno text, advdate timestamp, recid integer, recno text, recdate timestamp, custid integer, custname text, recamt double precision, yearid integer, compid integer, notes text, totalamt double precision, invtype text, ddocuid integer);
create table attachment (attachid integer primary key, recid integer, screenid integer, tablename text, compid integer, attachname text, notes text, attachdata bytea, filename text);
create table auditlogadddel (logid integer primary key, hrecordid integer, recordid integer, tablename text, operation text, userid integer, logdate timestamp);
create table auditlogdelete (logid integer primary key, hrecordid integer, recordid integer, tablename text, columnname text, value text, userid integer, logdate timestamp);
create table auditlogupdate (logid integer primary key, hrecordid integer, recordid integer, tablename text, columnname text, oldvalue text, newvalue text, userid integer, logdate timestamp);
create table auditmaster (auditid integer primary key, tablename text, compid integer);
create table bankaccounts (bankid integer primary key, accid integer, accname text, compid integer, isdefault integer, bankaddress text, bankaccno text);
create table bidding (bidid integer primary key, entrydate timestamp, biddate timestamp, closedate timestamp, custname text, custid integer, address text, city text, state text, country text, zip text, workloc text, jobdesc text, contactper text, siteaddr text, basebidamt double precision, notes text, bidstatus text, bidperid integer, bidpername text);
create table bomdetail (bomdid integer primary key, itemcode text, itemname text, itemid integer, unit text, qty double precision, per double precision, bomid integer, unittype text);
create table bomheader (bomid integer primary key, bomno text, bomdate timestamp, itemid integer, itemcode text, itemname text, locid integer, locname text, unitcode text, compid integer, yearid integer, ddocuid integer, notes text, unittype text);
create table budgetcode (budgetcodeid integer primary key, budgetcode text, budgetname text, notes text, compid integer, ddocuid integer);
create table bvdetail (bvid integer primary key, entryid integer, accid integer, accname text, acctype text, dbamt double precision, cramt double precision, refid integer, refno text, refdate timestamp, reftype text, notes text, acccode text);
create table bvheader (jrid integer primary key, jrno text, jrdate timestamp, jrtype text, refno text, refdate timestamp, accid integer, accname text, jramount double precision, notes text, compid integer, yearid integer, acccode text, recid integer, ddocuid integer, checkinfoid integer);
create table checkinfo (checkinfoid integer primary key, bankid integer, counterlen integer, lastcheckno text, active integer, firstcheckno text, compid integer);
create table checklist (checklistid integer primary key, bankid integer, checkno text, checkdate timestamp, checkamt double precision, jrno text, memotext integer, checkinfoid integer);
create table city (cityid integer primary key, cityname text, stateid integer, statename text, zipcode text, compid integer);
create table cndetail (cnotedid integer primary key, accid integer, accname text, acctype text, dbamt double precision, cramt double precision, notes text, cnoteid integer, acccode text, refno text, refdate timestamp, reftype text, refid integer);
create table cnheader (cnoteid integer primary key, jrno text, jrdate timestamp, partytype integer, compid integer, yearid integer, notes text, jramount double precision, ddocuid integer);
create table company (compid integer primary key, compcode text, compname text, address text, city text, state text, zip text, country text, phoneno text, federaltaxid text, statetaxid text, faxno text, empno text, notes text, complogo bytea, cgid integer, address1 text, cgname text, isdefault integer, email text, isdeleted integer, ddocuid integer, issamplecomp integer);
create table companygroups (objid integer primary key, cgcode text, cgname text);
create table complcodes (complid integer primary key, complcode text, complname text, groupid integer, notes text, groupname text, groupcode text, compid integer, ddocuid integer);
create table complgroups (complgroupid integer primary key, groupcode text, groupname text, compid integer);
create table contactgroup (cgid integer primary key, cgname text, compid integer);
create table contacts (contactid integer primary key, cgid integer, emailid text, contacttype text, contactname text, phoneno text, faxno text, compid integer);
create table contractitemmaster (cimid integer primary key, cimcode text, cimdesc text, rgname text, taxcode text, taxid integer, unit text, unitcost double precision, billingtype text, notes text, compid integer, rgid integer, unitid integer, rgcode text, ddocuid integer, itemtype text);
create table costtype (ct_id integer primary key, ctcode text, ctcatname text, ctdesc text, notes text, compid integer, ddocuid integer);
create table country (countryid integer primary key, countrycode text, countryname text, compid integer);
create table creden (credid integer primary key, mode text, licinfo text);
create table ctcategory (ct_id integer primary key, ctcatname text);
create table currencies (curid integer primary key, curcode text, description text, country text, exrate double precision, cursymbol text, munitsing text, munitmul text, compid integer);
create table customer (custid integer primary key, custcode text, custname text, displayname text, offaddr text, offcity text, offzipcode text, offstate text, offcountry text, offphone text, offfax text, offemail text, billaddr text, billcity text, billzipcode text, billstate text, billcountry text, billphone text, billfax text, billemail text, taxno text, payterm text, paytermid integer, accid integer, accname text, acccode text, compid integer, status text, notes text,
  name text generated always as (custname) stored, address text generated always as (billaddr) stored, postcode text generated always as (billzipcode) stored,
  state text generated always as (billstate) stored, city text generated always as (billcity) stored, country text generated always as (billcountry) stored);
create table cvdetail (slno integer primary key, entryid integer, accid integer, accname text, acctype text, dbamt double precision, cramt double precision, refid integer, refno text, refdate timestamp, reftype text, notes text, acccode text);
create table cvheader (entryid integer primary key, jrno text, jrdate timestamp, jramount double precision, notes text, compid integer, yearid integer, acccode text, jrtype text, recid integer, ddocuid integer, accid integer);
create table dailylogentry (logid integer primary key, logno text, logdate timestamp, compid integer, yearid integer, ddocuid integer);
create table delterms (dtid integer primary key, deltermcode text, delterms text, compid integer, ddocuid integer, notes text);
create table department (deptid integer primary key, deptcode text, deptname text, compid integer);
create table designation (desigid integer primary key, designame text, compid integer);
create table dndetail (slno integer primary key, noteid integer, accid integer, acccode text, dbamt double precision, cramt double precision, notes text, accname text, acctype text, refno text, refdate timestamp, reftype text, refid integer);
create table dnheader (noteid integer primary key, jrno text, jrdate timestamp, jramt double precision, notes text, compid integer, yearid integer, ddocuid integer);
create table docserial (serialid integer primary key, prefix text, suffix text, firstnum integer, yearid integer, compid integer, docuid integer, docuname text, counterlen integer, resetperiod text, gentype text, active integer, revprefix text, revcounterlen integer, userev integer);
create table document (docuid integer primary key, docuname text, tablename text, field text);
create table emailgrouplist (egrpid integer primary key, cgid integer, emailid integer, contacttype text, contactid integer, contactname text, phoneno text, mobno text);
create table emailserv (epid integer primary key, epname text, epserver text, sslreq integer, emailport integer);
create table emailsetting (esid integer primary key, emailhost text, emailuser text, emailuserid text, emailpass text, emailfullname text, enablessl integer, isdefault integer, emailport integer, emailserv text, compid integer);
create table emailtempfields (templatefieldid integer primary key, fieldname text, fieldtitle text);
create table emailtemplates (emailtid integer primary key, templatename text, subject text, msgbody text, compid integer, emailuser text, esid integer, cgid integer, cgname text, sendtoid text, sendtype integer, reportname text, reportid integer);
create table employee (empid integer primary key, empcode text, empname text, peraddr text, coraddr text, designation text, email text, phone text, mobile text, joindate timestamp, birthdate timestamp, bankaccno text, compid integer, department text, taxno text, picture bytea, bloodgroup text, deptcode text, notes text, laborid integer, laborcatname text, ddocuid integer, emptype text, emptitle text, desigid integer, deptid integer);
create table enctxt (encid integer primary key, encinfo text);
create table equipcategory (equipcatid integer primary key, equipcatcode text, equipcatdesc text, notes text, compid integer);
create table equipment (equipid integer primary key, equipcode text, equipdesc text, companymodel text, manufdate timestamp, equipcatid integer, equipcatcode text, equipcatdesc text, deptid integer, deptname text, locationid integer, location text, unitid integer, unitcode text, unitrate double precision, purchrate double precision, equipstatus text, notes text, compid integer, itemid integer);
create table equiprates (rateid integer primary key, itemcode text, itemname text, rate double precision, unitcode text, itemid integer, labtempid integer, contractitemid integer);
create table equipusage (equipuseid integer primary key, entryno text, entrydate timestamp, projectid integer, projcontractid integer, contractitemid integer, notes text, compid integer, ddocuid integer, yearid integer);
create table equipusagedetail (detailid integer primary key, code text, name text, itemid integer, qty double precision, unitcode text, operatedby text, operatedbyid integer, usagedate timestamp, notes text, equipuseid integer);
create table estimatecosttypes (eci integer primary key, ct_id integer, ctcode text, ctcatname text, ctdesc text, unitcode text, unitid integer, unitqty double precision, unitcost double precision, totalcost double precision, compid integer, epid integer, phaseid integer);
create table estimatephases (epid integer primary key, estimateid integer, phaseid integer, phasecode text, phasedesc text, totalcost double precision, compid integer);
create table estimates (estid integer primary key, estimateno text, estimatedate timestamp, bidopendate timestamp, bidclosedate timestamp, workloc text, jobdesc text, jobtitle text, bidamt double precision, custname text, custid integer, address text, city text, state text, country text, zip text, contactper text, siteaddr text, eststatus text, estimator text, notes text, compid integer, yearid integer, ddocuid integer, taxcode text, taxid integer, taxrate double precision, taxamt double precision, totbidamt double precision, alternate text, sections text, exclusions text);
create table finyear (yearid integer primary key, fromdate timestamp, todate timestamp, periodname text, compid integer, isdefault integer, status text, inuse integer, isdeleted integer, yearname text, periodid integer);
create table freedocserials (serialid integer primary key, docuid integer, docuno text, docuname text, compid integer);
create table holdcodes (holdid integer primary key, holdcode text, holddesc text, notes text, compid integer);
create table imptmpcolumns (templatecolid integer primary key, templateid integer, columnname text, fieldname text, mandatory integer);
create table imptmpheader (templateid integer primary key, templatename text, importfiletype text, delimeter text, name text, remarks text);
create table insplogentry (entryid integer primary key, entryno text, entrydate timestamp, inspectortype text, inspector text, inspectorid integer, insptype text, inspdetails text, notes text, projectid integer, compid integer, ddocuid integer, yearid integer, starttime text, endtime text, totaltime double precision, tmpentryno text, tmpentrydate timestamp, ismodified integer, isdelete integer, tmpentryid integer);
create table item (itemid integer primary key, itemcode text, itemname text, itemtext text, igcode text, igname text, igid integer, unitcode text, unitqty double precision, unitprice double precision, unitrate double precision, status text, taxable integer, stocked integer, notes text, compid integer, unitdesc text, iccode text, icname text, icid integer, pricedisc double precision, ratedisc double precision, curstock double precision, taxid integer, ddocuid integer, suppname text, suppid integer, mslqty double precision, reoqty double precision);
create table itemcategory (icid integer primary key, iccode text, icname text, notes text, compid integer, ddocuid integer, issystem integer);
create table itemcondetail (id integer primary key, ct_id integer, itemcode text, itemname text, itemid integer, unitcode text, unitqty double precision, unitrate double precision, totalcost double precision, locname text, locid integer, srno integer, projectid integer, phaseid integer, itemconid integer, itemtype text, loccurstock double precision);
create table itemconheader (id integer primary key, entryno text, entrydate timestamp, reqby text, reqbyid integer, ddocuid integer, yearid integer, projectid integer, compid integer, totalcost double precision, notes text, projcontractid integer, contractitemid integer);
create table itemcurstock (id integer primary key, itemid integer, locid integer, quantity double precision, compid integer);
create table itemgroup (igid integer primary key, igcode text, igname text, notes text, compid integer, ddocuid integer);
create table iteminitstock (id integer primary key, itemid integer, locid integer, quantity double precision, unitcode text, compid integer, yearid integer, itemcode text, itemname text, itemtype text);
create table itemlocation (id integer primary key, location text, itemid integer, locationid integer, isdefault integer, compid integer);
create table itemtype (id integer primary key, itemtypename text);
create table itemunits (id integer primary key, unitcode text, itemid integer, unitid integer, unitqty double precision, compid integer);
create table laborcategory (id integer primary key, laborcatname text, notes text);
create table laborrates (id integer primary key, category text, regrate double precision, overtime text, overtimerate double precision, laborid integer, labtempid integer, contractitemid integer);
create table labortemplate (id integer primary key, projectid integer, projcontractid integer, type text, templname text, compid integer);
create table ledgeraccount (id integer primary key, acccode text, accname text, compid integer);
create table liability (id integer primary key, liabcode text, liabdesc text, compid integer, notes text, ddocuid integer);
create table materialrates (rateid integer primary key, itemcode text, itemname text, rate double precision, unitcode text, itemid integer, labtempid integer, contractitemid integer);
create table momentry (momid integer primary key, entryno text, entrydate timestamp, projectid integer, starttime text, endtime text, title text, minutes text, notes text, compid integer, ddocuid integer, yearid integer, totaltime double precision, tmpentryno text, tmpentrydate timestamp, ismodified integer, isdelete integer, tmpentryid integer);
create table momparticipant (momparticipantid integer primary key, type text, typeid integer, name text, momid integer, ismodified integer, isdelete integer);
create table ojdetail (journalentryid integer primary key, entryid integer, accid integer, accname text, dbamt double precision, cramt double precision, notes text, refid integer, refno text, refdate timestamp, reftype text, acccode text, acctype text);
create table ojheader (journalid integer primary key, jrno text, jrdate timestamp, notes text, compid integer, yearid integer, jramount double precision, ddocuid integer);
create table payrecaccount (payaccid integer primary key, accid integer, accname text, dbamt double precision, cramt double precision, entryid integer, acccode text);
create table payrecdetail (preid integer primary key, invno text, invdate timestamp, invamt double precision, invdueamt double precision, precid integer, invid integer, recamt double precision);
create table payrecheader (precid integer primary key, precno text, precdate timestamp, custid integer, paytype text, invtype text, paymode text, refno text, refdate timestamp, accid integer, totreceived double precision, compid integer, yearid integer, ddocuid integer, notes text, status text);
create table payterm (paytermid integer primary key, paytermcode text, paytermdesc text, discperiod integer, dueperiod integer, discpercent double precision, notes text, compid integer, discperiodtype text, dueperiodtype text, ddocuid integer);
create table permissiontypes (permissiontypeid integer primary key, permissioname text, permcode text);
create table phasecosttypes (phasecosttypeid integer primary key, ct_id integer, ctcode text, ctdesc text, ctcatname text, unitcode text, unitid integer, unitcost double precision, phaseid integer, notes text, compid integer, srno integer);
create table phases (phaseid integer primary key, phasecode text, phasedesc text, notes text, compid integer, minprojper double precision, ddocuid integer);
create table pocompliance (pocomplid integer primary key, poid integer, pocomplcode text, pocomplname text, complid text, status integer);
create table podetail (podetailid integer primary key, ct_id integer, poid integer, itemtype text, itemid integer, itemcode text, itemname text, unitcode text, unitqty double precision, unitcost double precision, totalcost double precision, projectid integer, phaseid integer, shipaddrid integer, shipaddress text, shipdesc text, taxid integer, taxcode text, taxname text, taxrate double precision, taxamt double precision, ratedisc double precision, discamt double precision, srno integer);
create table poheader (poid integer primary key, pono text, podate timestamp, suppid integer, displayname text, suppname text, suppaddress text, delivdate timestamp, status text, projectid integer, shipaddrid integer, shipdesc text, shipaddress text, payterm text, compid integer, notes text, orderedby text, orderedbyid integer, yearid integer, totaltax double precision, totalcost double precision, reqid integer, ddocuid integer, paytermcode text, netamt double precision, type text, totaldisc double precision, frompoid integer, deltermid integer, deltermcode text, delterms text);
create table prodentdetail (prodentdetailid integer primary key, itemcode text, itemname text, unitcode text, quantity double precision, locname text, itemid integer, locid integer, prodentid integer, itemtype text);
create table prodentheader (prodentid integer primary key, orderno text, orderdate timestamp, compid integer, yearid integer, ddocuid integer, notes text);
create table prodorddetail (prodorddetailid integer primary key, prodid integer, ditemid integer, ditemcode text, ditemname text, dqty double precision, dunitcode text, rate double precision, amount double precision, srno integer, dlocid integer, issqty double precision, itemtype text, curstock double precision);
create table prodordheader (prodid integer primary key, prodno text, proddate timestamp, itemid integer, itemcode text, itemname text, bomid integer, bomno text, qty double precision, unitcode text, price double precision, amount double precision, prodstatus text, schdate timestamp, compid integer, yearid integer, ddocuid integer, projectid integer, projcode text, projname text, notes text);
create table progbilldetail (progbilldetailid integer primary key, itemcode text, itemdesc text, unitcode text, unitqty double precision, totalcost double precision, unitcost double precision, percomplete double precision, curamt double precision, totcomplete double precision, taxcode text, taxrate double precision, taxamt double precision, progbillid integer, contractitemid integer, taxname text, taxid integer, retainamt double precision, cimid integer);
create table progbillheader (progbillid integer primary key, billno text, billdate timestamp, projectid integer, custid integer, projcontractid integer, paytermid integer, duedate timestamp, totalamt double precision, totaltax double precision, billamt double precision, retainamt double precision, notes text, compid integer, yearid integer, ddocuid integer, prognotes text, retainper double precision, status text, dueamt double precision, custname text, billaddr text, billcity text, billzipcode text, billstate text, billcountry text);
create table proginvaccount (proginvactid integer primary key, accid integer, accname text, dbamt double precision, cramt double precision, invid integer, acccode text);
create table projcontract (projcontractid integer primary key, contractno text, contractdesc text, rgname text, paytermcode text, paytermdesc text, paytermid integer, status text, startdate timestamp, enddate timestamp, actualenddate timestamp, taxcode text, taxname text, taxid integer, billingtype text, notes text, compid integer, yearid integer, projectid integer, projcode text, custid integer, custname text, projname text, contractdate timestamp, ddocuid integer, rgcode text, rgid integer, totalcost double precision, totaltax double precision, totalretainage double precision, totalmarkup double precision, netamt double precision);
create table projcontractitem (contractitemid integer primary key, itemcode text, itemdesc text, rgname text, taxcode text, taxname text, taxrate double precision, taxamt double precision, unit text, unitqty double precision, unitcost double precision, totalcost double precision, startdate timestamp, retainage double precision, billingtype text, markup double precision, projcontractid integer, cimid integer, taxid integer, rgcode text, rgid integer, retainamt double precision, markupamt double precision);
create table projcosttypes (ct_id integer primary key, ctcode text, ctdesc text, ctcatname text, unit text, unitid integer, unitqty double precision, totalcost double precision, unitcost double precision, projphaseid integer, phaseid integer, compid integer);
create table projects (projectid integer primary key, projcode text, projname text, projstatus text, projmanager text, projmanid integer, estimateno text, estimateid integer, custname text, custid integer, addr text, city text, state text, country text, zipcode text, startdate timestamp, closingdate timestamp, payterm text, paytermid integer, totalcost double precision, taxcode text, taxid integer, retainage double precision, compid integer, yearid integer, actualcost double precision, paytermcode text, ddocuid integer, notes text, plocname text, plocid integer, taxrate double precision, taxamt double precision, retainedamt double precision, netamt double precision, type text, fromprojectid integer);
create table projentrycosttypes (projentryctid integer primary key, ct_id integer, ctcode text, ctdesc text, ctcatname text, totalunits double precision, unitcost double precision, completedcost double precision, currcompletedunits double precision, unitcode text, completeunits double precision, lastcompleteunits double precision, percomplete double precision, phaseid integer, projentryphaseid integer, totalcost double precision);
create table projentryheader (projectentryid integer primary key, entryno text, entrydate timestamp, projectid integer, startdate timestamp, enddate timestamp, compid integer, yearid integer, ddocuid integer, totalprojcost double precision, completecost double precision, retainedcost double precision, notes text);
create table projentryphases (projentryphaseid integer primary key, phasecode text, phasedesc text, totalcost double precision, completeunits double precision, lastcompletecost double precision, currcompletecost double precision, percomplete double precision, projentryid integer, phaseid integer);
create table projforemanloc (projlocforeid integer primary key, foremanname text, foremanid text, plocid integer);
create table projlocation (plocid integer primary key, plocname text, supid integer, supname text, compid integer, yearid integer, notes text);
create table projphases (projphaseid integer primary key, phasecode text, phasedesc text, totalcost double precision, phaseid integer, projectid integer, compid integer, srno integer);
create table projstatcode (statcodeid integer primary key, statcode text, description text, notes text, compid integer, issystem integer);
create table punlidetail (id integer primary key, srno integer, tskname text, subcontractor text, duedate timestamp, location text, status text, notes text, punlid integer, subcontractorid integer, ismodified integer, isdelete integer);
create table punliheader (id integer primary key, entryno text, entrydate timestamp, projcode text, projname text, workloc text, prepby text, projectid integer, compid integer, yearid integer, notes text, empid integer, ddocuid integer, worklocid integer, tmpentryno text, tmpentrydate timestamp, ismodified integer, isdelete integer, tmpentryid integer);
create table purchaccount (accid integer primary key, accname text, dbamt double precision, cramt double precision, entryid integer, acccode text);
create table purchasejournal (journalid integer primary key, journalno text, journaldate timestamp, projectid integer, suppid integer, poid integer, invno text, invdate timestamp, totalcost double precision, taxamt double precision, netamt double precision, compid integer, yearid integer, status text, notes text, ddocuid integer, jrstatus text, dueamt double precision, payableamt double precision);
create table recdetail (recdetailid integer primary key, recid integer, poid integer, itemid integer, itemtype text, itemcode text, itemname text, unitcode text, ordqty double precision, recqty double precision, locid integer, projectid integer);
create table recheader (recid integer primary key, recno text, recdate timestamp, suppid integer, suppname text, refno text, refdate timestamp, notes text, compid integer, yearid integer, locname text, locid integer, ddocuid integer);
create table recurraccount (accid integer primary key, accname text, dbamt double precision, cramt double precision, entryid integer, acccode text);
create table recurrinv (recurinvid integer primary key, invno text, invdate timestamp, projectid integer, suppid integer, refno text, refdate timestamp, totamt double precision, taxamt double precision, payableamt double precision, recurnotes text, frequency text, startdate timestamp, enddate timestamp, compid integer, yearid integer, notes text, frequencycount double precision, rinvid integer, jrno text, jrdate timestamp, ddocuid integer, noenddate integer, recurrinvtype text, sortid integer, status text, dueamt double precision, prefix text, firstno integer, counterlen integer);
create table reportparameter (parameterid integer primary key, parametername text, repkey text);
create table reports (reportkey integer primary key, reportname text, modulename text, filename text, isdefault integer, issystem integer, createdby integer, compid integer, parameter text, datasourcename text, datasourcetype text, hastemp integer);
create table reqdetail (reqdetid integer primary key, ct_id integer, reqid integer, itemtype text, projectid integer, phaseid integer, suppid integer, suppname text, requestdate timestamp, shipaddrid integer, shiploc text, shipaddress text, unitcode text, unitqty double precision, unitcost double precision, totalcost double precision, dstatus text, srno integer, itemid integer);
create table reqheader (reqid integer primary key, reqno text, reqdate timestamp, reqdesc text, reqbyid integer, reqbyname text, notes text, compid integer, yearid integer, status text, ddocuid integer, netamount double precision);
create table retaininvdetail (retinvdetid integer primary key, retinvid integer, contractitemid integer, projcontractid integer, itemcode text, itemdesc text, unitcode text, unitqty text, unitcost double precision, totalcost double precision, retainper double precision, retainamt double precision, releaseper double precision, releaseamt double precision, totcomplete double precision);
create table retaininvheader (retinvid integer primary key, retinvno text, retinvdate timestamp, projectid integer, projcontractid integer, custid integer, totreleaseamt double precision, status text, notes text, compid integer, yearid integer, ddocuid integer, dueamt double precision, duedate timestamp, paytermid integer, custname text, billaddr text, billcity text, billzipcode text, billstate text, billcountry text);
create table retinvaccount (retinvaccid integer primary key, accid integer, accname text, dbamt double precision, cramt double precision, invid integer, acccode text);
create table revcosttypes (rgctid integer primary key, ct_id integer, projlegclosed text, projlegopen text, rgid integer, legclosedid integer, legopenid integer);
create table revgroups (rgid integer primary key, rgcode text, rgname text, notes text, compid integer, ddocuid integer);
create table rfientry (id integer primary key, rfidate timestamp, rfino text, projectid integer, custname text, custid integer, reqtitle text, reqtext text, reqbyname text, reqbyphone text, reqbyfax text, requireddate timestamp, status text, notes text, compid integer, ddocuid integer, yearid integer);
create table rfqentry (id integer primary key, rfqno text, rfqdate timestamp, projectid integer, paytermid integer, deltermid integer, transmode text, txtnotes text, notes text, compid integer, ddocuid integer, yearid integer, submitdate timestamp, status text);
create table rfqirate (id integer primary key, itemcode text, itemname text, rate double precision, discount double precision, suppid integer, rfqsuppid integer, itemid integer);
create table rfqitems (id integer primary key, icname text, itemcode text, itemname text, unitcode text, quantity double precision, expdeldate timestamp, itemid integer, icid integer, rfqid integer);
create table rfqsupplier (id integer primary key, suppcode text, suppname text, status text, rfqid integer, suppid integer);
create table screens (id integer primary key, screenname text, modulename text, odd integer, reskey text, groupname text, ordersrno integer, objecttype text, compid integer);
create table settings (settingid integer primary key, cursymbol text, curcode text, curid integer, dateformat text, timeformat text, deciplace integer, cgid integer, cgname text, reportpath text, docupath text, dodirtycheck integer, logobackcolor integer, logoonreport integer, logopos integer, showquickhelp integer, autogenrecurinv integer, isauditable integer, showrepmenu integer, taxid integer, taxname text, taxper double precision, workhrs double precision, compid integer);
create table shipaddr (shipaddrid integer primary key, shiploc text, shipaddress text, compid integer);
create table sitelog (sitelogid integer primary key, logid integer);
create table states (id integer primary key, statecode text, statename text, country text, notes text, compid integer, countrycode text);
create table stktransdetail (id integer primary key, transid integer, itemid integer, itemcode text, itemname text, flocname text, tlocname text, flocid integer, tlocid integer, quantity double precision, unitprice double precision, unitcode text, totalcost double precision, itemtype text, loccurstock double precision);
create table stktransheader (id integer primary key, entryno text, entrydate timestamp, compid integer, yearid integer, notes text, ddocuid integer, totalcost double precision);
create table stocklocation (id integer primary key, locname text, compid integer, notes text, isdefault integer);
create table subconaccount (id integer primary key, accid integer, accname text, dbamt double precision, cramt double precision, entryid integer, acccode text);
create table subcontractcompliance (id integer primary key, complcode text, complname text, complid text, status integer, subcontractid integer);
create table subcontractcosttypes (id integer primary key, ct_id integer, ctcode text, ctdesc text, ctcatname text, unitcode text, unitqty double precision, unitcost double precision, totalcost double precision, taxcode text, taxrate double precision, taxamt double precision, taxid integer, phaseid integer, contractphaseid integer);
create table subcontractentry (id integer primary key, contractno text, contractdate timestamp, projectid integer, suppid integer, startdate timestamp, notes text, paytermid integer, totalcost double precision, retainage double precision, retainedamt double precision, totaltax double precision, compid integer, ddocuid integer, yearid integer, totamt double precision, status text, expenddate timestamp, actenddate timestamp);
create table subcontractinvoice (id integer primary key, jrno text, jrdate timestamp, projectid integer, suppid integer, invno text, invdate timestamp, totcost double precision, taxamt double precision, netamt double precision, compid integer, yearid integer, paystatus text, notes text, ddocuid integer, jrstatus text, dueamt double precision, subcontractid integer, retainage double precision, retamt double precision, payableamt double precision);
create table subcontractphases (id integer primary key, phasecode text, phasedesc text, totalcost double precision, subcontractid integer, phaseid integer);
create table subcontractprogcosttypes (id integer primary key, ct_id integer, ctcode text, ctdesc text, ctcatname text, totalunits double precision, unitcode text, completeunits double precision, percomplete double precision, phaseid integer, lastcompleteunits double precision, contractprogphaseid integer, unitcost double precision, completedcost double precision, currcompletedcost double precision, totalcost double precision);
create table subcontractprogentry (id integer primary key, projectid integer, entryno text, entrydate timestamp, subcontractid integer, startdate timestamp, enddate timestamp, compid integer, yearid integer, ddocuid integer, totalcost double precision, completedcost double precision, retainedcost double precision, notes text);
create table subcontractprogphases (id integer primary key, phasecode text, phasedesc text, totalcost double precision, completeunits double precision, percomplete double precision, phaseid integer, subcontractprogid integer, lastcompletecost double precision, currcompletecost double precision);
create table submittalentry (id integer primary key, entryno text, entrydate timestamp, subtype text, txtnotes text, approvedby text, appdate timestamp, notes text, compid integer, yearid integer, ddocuid integer, createdbyid integer, projectid integer);
create table suppcompliance (id integer primary key, suppid integer, complid integer, complcode text, complname text);
create table supplier (id integer primary key, suppcode text, suppname text, displayname text, offaddr text, offcity text, offzipcode text, offstate text, offcountry text, offphone text, offfax text, offemail text, billaddr text, billcity text, billzipcode text, billstate text, billcountry text, billphone text, billfax text, billemail text, taxno text, payterm text, accid integer, accname text, compid integer, status text, supptype text, notes text, paytermid integer, paytermcode text, offcontact text, billcontact text, ddocuid integer);
create table suppliertypes (id integer primary key, supptype text);
create table supprates (id integer primary key, suppid integer, suppname text, rate double precision, ratedisc double precision, compid integer, itemid integer, itemname text, itemcode text);
create table taxmaster (id integer primary key, taxcode text, taxname text, taxrate double precision, appdate timestamp, dbaccid integer, craccid integer, notes text, compid integer);
create table textnotes (id integer primary key, notename text, notetype text, notetext text, compid integer);
create table tmconitem (id integer primary key, itemcode text, itemdesc text, contractitemid integer, taxcode text, taxname text, taxrate double precision, taxamt double precision, taxid integer, totalcost double precision, tminvid integer, retainamt double precision);
create table tmequipcost (id integer primary key, itemcode text, itemname text, rate double precision, quantity double precision, unitcode text, totalcost double precision, equiprateid integer, tminvid integer, tmconitemid integer, contractitemid integer, itemid integer);
create table tminvaccount (id integer primary key, accid integer, accname text, dbamt double precision, cramt double precision, invid integer, acccode text);
create table tminvoice (tminvid integer primary key, tminvno text, tminvdate timestamp, duedate timestamp, paytermid integer, projectid integer, custid integer, projcontractid integer, totlabcost double precision, totmatcost double precision, totequipcost double precision, taxamt double precision, billamt double precision, retainamt double precision, notes text, compid integer, yearid integer, ddocuid integer, status text, dueamt double precision, custname text, billcity text, billzipcode text, billstate text, billcountry text, billaddr text);
create table tmlabcost (tmlabcostid integer primary key, category text, regrate double precision, tothours double precision, totalcost double precision, laborrateid integer, tminvid integer, tmconitemid integer, contractitemid integer, laborid integer);
create table tmmatcost (tmmatcostid integer primary key, itemcode text, itemname text, rate double precision, quantity double precision, unitcode text, totalcost double precision, matrateid integer, tminvid integer, tmconitemid integer, contractitemid integer, itemid integer);
create table tmppos (tmppoitemid integer primary key, itemid integer, itemname text, itemcode text, reoqty double precision, unitrate double precision, ratedisc double precision, suppname text, suppid integer, unitcode text, shiploc text, shipaddress text, shipaddrid integer);
create table transmittal (transmid integer primary key, entryno text, entrydate timestamp, doctype text, docno text, docdate timestamp, transmtype text, transmnotes text, notes text, cgid integer, docid integer, ddocuid integer, compid integer, yearid integer, screenid integer, templatename text, templateid integer, projectid integer);
create table transmittalcontact (transmcontactid integer primary key, contactid integer, contactname text, emailid text, phoneno text, faxno text, cgid integer, transmid integer);
create table unitconversion (unitconid integer primary key, funitqty double precision, tunitqty double precision, funitcode text, tunitcode text);
create table units (id integer primary key, unitcode text, unitdesc text, unitqty double precision, notes text, issystem integer, compid integer, unittype text);
create table userfavmenu (userfavmenuid integer primary key, objectname text, objecttype text, userid integer, objectid integer);
create table usergroupdetails (usergrpdetailsid integer primary key, userid integer, usergroupid integer);
create table usergroups (usergroupid integer primary key, groupname text, compid integer);
create table userlog (trackid integer primary key, logintime text, logouttime text, userid integer, empid integer, yearid integer, compid integer, todate timestamp, totalhours double precision, totalminutes double precision, computername text);
create table userpermission (userpermid integer primary key, objectname text, objectid integer, objecttype text, pername text, perid integer, compid integer, permcode text, usergroupid integer);
create table userright (id integer primary key, objectid integer, objectname text, objecttype text, viewaccess integer, addaccess integer, modify integer, deleteaccess integer, printaccess integer, attach integer, compid integer, usergroupid integer);
create table userroles (roleid integer primary key, rolename text, roledesc text, notes text, compid integer);
create table users (userid integer primary key, username text, fullname text, userpass text, compid integer, compname text, lastlogin text, groupid integer, empid integer, yearid integer, default_comp integer);
create table usersettings (usersetid integer primary key, navistate integer, compid integer, yearid integer, userid integer, usersettid integer);
create table workactivity (id integer primary key, entryno text, entrydate timestamp, wdgroupname text, wdgroupid integer, workerid integer, workactname text, workactdetails text, starttime text, endtime text, projectid integer, compid integer, rates double precision, ddocuid integer, notes text, workername text, workactid integer, logid integer, totaltime double precision, contractitemid integer, projcontractid integer, yearid integer, tmpentryno text, tmpentrydate timestamp, ismodified integer, isdelete integer, tmpentryid integer);
create table workactmaster (workactid integer primary key, workactname text, workactdetails text, compid integer, notes text);
create table workdonegroup (wdgroupid integer primary key, wdgroupname text, compid integer);
alter table document add isyear integer;
alter table companygroups add parentkey text default '';

-- Tables that the literal SQL names.
create table erpconfig_detail (id integer primary key, cgid integer, compid integer, dsetname text);
create table krmaster (id integer primary key, name text);
create table location (id integer primary key, compid integer, krid integer, name text);
create table finyears (finyearid integer primary key, finyeardescription text, mindate timestamp, maxdate timestamp, closed text, compid integer);
create table t00009 (accessid integer, accessname text, parentaccess text, groupid text, type integer);
create table "user" (userid integer, caption text, folder text, minmax integer);
create table t00007 (ugmemberid integer, usergroupid integer, status text);
create table s00010 (usergroupid integer, ugmemberid integer, status text);
create table s00008 (accessid integer, accessname text, ugname text, ugmemberid integer);
-- A user group's rights on a screen (0 = refused): add, modify, delete, print, attach.
create table usergroupright (groupid integer, screenid integer, addaccess integer, modify integer, deleteaccess integer, printaccess integer, attachaccess integer);
create table docformat (docuid integer, docuname text, compid integer, yearid integer, prefix text, suffix text, startno integer, padding integer, autogen text, docno text, tablename text, autogenno integer);
create table locations (locid integer primary key, compid integer);
create table stocks (slno integer primary key, itemid integer, locid integer, curr_stk double precision, compid integer, yearid integer, itemtype text);
create table sl_master (itemid integer primary key, qty double precision, rate double precision);
create table purchase (psid integer primary key, itemid integer, locid integer, qty double precision, transdate timestamp, compid integer, yearid integer, itemtype text);
create table purchasetrans (psid integer, itemid integer, qty double precision, itemtype text);
create table purchasereturn (prid integer primary key, locid integer, transdate timestamp, compid integer, yearid integer);
create table prtrans (prid integer, itemid integer, qty double precision, itemtype text);
create table salesreturn (srid integer primary key, locid integer, transdate timestamp, compid integer, yearid integer);
create table srtrans (srid integer, itemid integer, qty double precision, itemtype text);
create table transferitem (trid integer primary key, fromlocid integer, tolocid integer, transdate timestamp, compid integer, yearid integer);
create table transferitemtrans (trid integer, itemid integer, qty double precision, itemtype text);
create table acgroups (acgroupid integer primary key, groupname text);
create table acmaster (acid integer primary key, accode text, acname text, actype text, compid integer, acgroupid integer);
create table openingbal (acid integer, yearid integer, debit double precision, credit double precision);
create table payment (pmtid integer primary key, transdate timestamp, compid integer, yearid integer, paymentid integer, post integer);
create table ptransdetails (pmtid integer, slno integer, acid integer, debit double precision, credit double precision);
create table receipts (rcpid integer primary key, transdate timestamp, compid integer, yearid integer);
create table rtransdetails (rcpid integer, slno integer, acid integer, debit double precision, credit double precision);
create table journal (jvid integer primary key, transdate timestamp, compid integer, yearid integer);
create table jtransdetails (jvid integer, slno integer, acid integer, debit double precision, credit double precision);
create table prcjobprojlcon (category text, compid integer, contractid integer, contractitemid integer, labid integer, laborrateid integer, regrate double precision, tminvid integer, totalcost double precision, tothours double precision);
create table prcjobprojecon (compid integer, contractid integer, contractitemid integer, equipmentrateid integer, itemcode text, itemid integer, itemname text, rate double precision, regrate double precision, tminvid integer, totalcost double precision, unitcode text);
create table prcjobprojmcon (compid integer, contractid integer, contractitemid integer, itemcode text, itemid integer, itemname text, matrateid integer, rate double precision, regrate double precision, tminvid integer, unitcode text);
-- The e-mail templates' placeholders (%WORD) and the column of the document each is filled from.
create table docparams (docheader text, dprintcol text);

-- Views that forms open through EditDataSource, with the classes' read-only properties.
create view vw_tminvoice as select t.*, p.projcode, p.projname, pt.paytermcode, pt.paytermdesc, c.contractno, c.contractdesc, c.contractdate,
  t.tminvno as invno, t.tminvdate as invdate, null::text as pono, t.billamt as invamt, t.projectid as projid, pt.paytermdesc as terms, t.custname as name, t.billzipcode as postcode, t.billcity as city, t.billcountry as country, t.tminvno as invdocno
  from tminvoice t left join projects p on p.projectid = t.projectid left join payterm pt on pt.paytermid = t.paytermid left join projcontract c on c.projcontractid = t.projcontractid;
create view retaininvhead as select t.*, p.projcode, p.projname, pt.paytermcode, pt.paytermdesc, c.contractno, c.contractdesc, c.contractdate
  from retaininvheader t left join projects p on p.projectid = t.projectid left join payterm pt on pt.paytermid = t.paytermid left join projcontract c on c.projcontractid = t.projcontractid;
create view tbltransmittal as select t.*, e.subject, e.msgbody, e.emailuser, e.esid, g.cgname,
  (select max(a.attachname) from attachment a where a.recid = t.transmid and a.screenid = t.screenid) as attachname
  from transmittal t left join emailtemplates e on e.emailtid = t.templateid left join contactgroup g on g.cgid = t.cgid;

-- Stored procedures, as functions (the OLE DB stand-in calls them as SELECT * FROM name(args)).
-- Stock of an item at a location up to a date, as SQLUtils.GetCurrStock/GetTypeCurrStock count
-- it: opening purchase quantity + purchases - purchase returns + sales returns - transfers out
-- + transfers in; a null type counts every type.
create function stock_at(p_item integer, p_loc integer, p_comp integer, p_year integer, p_date timestamp, p_type text default null) returns double precision language sql stable as $$
  select coalesce((select sum(qty) from purchase where itemid = p_item and locid = p_loc and compid = p_comp and yearid = p_year and (p_type is null or itemtype = p_type)), 0)
  + coalesce((select sum(t.qty) from purchasetrans t join purchase h on h.psid = t.psid where t.itemid = p_item and h.locid = p_loc and h.transdate <= p_date and (p_type is null or t.itemtype = p_type)), 0)
  - coalesce((select sum(t.qty) from prtrans t join purchasereturn h on h.prid = t.prid where t.itemid = p_item and h.locid = p_loc and h.compid = p_comp and h.yearid = p_year and h.transdate <= p_date and (p_type is null or t.itemtype = p_type)), 0)
  + coalesce((select sum(t.qty) from srtrans t join salesreturn h on h.srid = t.srid where t.itemid = p_item and h.locid = p_loc and h.compid = p_comp and h.yearid = p_year and h.transdate <= p_date and (p_type is null or t.itemtype = p_type)), 0)
  - coalesce((select sum(t.qty) from transferitemtrans t join transferitem h on h.trid = t.trid where t.itemid = p_item and h.fromlocid = p_loc and h.compid = p_comp and h.yearid = p_year and h.transdate <= p_date and (p_type is null or t.itemtype = p_type)), 0)
  + coalesce((select sum(t.qty) from transferitemtrans t join transferitem h on h.trid = t.trid where t.itemid = p_item and h.tolocid = p_loc and h.compid = p_comp and h.yearid = p_year and h.transdate <= p_date and (p_type is null or t.itemtype = p_type)), 0)
$$;

-- Rewrites STOCKS.CURR_STK of the item at the location (0 = every location of the company),
-- adding the STOCKS row when missing, then SL_MASTER.QTY with the item's total.
create function update_type_stock(p_item integer, p_loc integer, p_comp integer, p_year integer, p_type text, p_date timestamp) returns void language plpgsql as $$
declare l integer;
begin
  for l in select locid from locations where compid = p_comp and (p_loc = 0 or locid = p_loc) loop
    update stocks set curr_stk = stock_at(p_item, l, p_comp, p_year, p_date, p_type)
      where itemid = p_item and locid = l and compid = p_comp and yearid = p_year and itemtype is not distinct from p_type;
    if not found then
      insert into stocks (slno, itemid, locid, curr_stk, compid, yearid, itemtype)
        values ((select coalesce(max(slno), 0) + 1 from stocks), p_item, l, stock_at(p_item, l, p_comp, p_year, p_date, p_type), p_comp, p_year, p_type);
    end if;
  end loop;
  update sl_master set qty = (select coalesce(sum(stock_at(p_item, locid, p_comp, p_year, p_date)), 0) from locations where compid = p_comp) where itemid = p_item;
end $$;
create function update_stock(p_item integer, p_loc integer, p_comp integer, p_year integer, p_date timestamp) returns void language sql as 'select update_type_stock(p_item, p_loc, p_comp, p_year, null, p_date)';
create function sp_update_prod(p_item integer, p_loc integer, p_comp integer, p_year integer, p_date timestamp) returns void language sql as 'select update_stock(p_item, p_loc, p_comp, p_year, p_date)';
create function sp_update_type(p_item integer, p_loc integer, p_comp integer, p_year integer, p_type text, p_date timestamp) returns void language sql as 'select update_type_stock(p_item, p_loc, p_comp, p_year, p_type, p_date)';
create function rebuild_location_stk(p_item integer, p_loc integer, p_comp integer, p_year integer, p_date timestamp) returns void language sql as 'select update_stock(p_item, p_loc, p_comp, p_year, p_date)';
create function rebuild_locid_typestk(p_item integer, p_loc integer, p_comp integer, p_year integer, p_type text, p_date timestamp) returns void language sql as 'select update_type_stock(p_item, p_loc, p_comp, p_year, p_type, p_date)';

-- Stock of an item at a date, at one location or (0) all of the company's.
create function balance(p_item integer, p_loc integer, p_comp integer, p_year integer, p_date timestamp, p_out double precision default 0) returns table (balanceqty double precision) language sql stable as $$
  select coalesce(sum(stock_at(p_item, locid, p_comp, p_year, p_date)), 0) from locations where compid = p_comp and (p_loc = 0 or locid = p_loc)
$$;

-- Trial balance as SQLUtils.TrialBalance: opening balance of the year plus the period's payment,
-- receipt and journal lines of each account outside the SALES and PURCHASE groups; a debit
-- account ('D') shows a positive balance as debit, any other balance shows on the other side.
create function qrytrialbalance(p_comp integer, p_year integer, p_from timestamp, p_to timestamp) returns table (accode text, acname text, acid integer, debit double precision, credit double precision) language sql stable as $$
  with t as (
    select m.acid, m.accode, m.acname, m.actype, coalesce(sum(x.debit), 0) as deb, coalesce(sum(x.credit), 0) as cred
    from acmaster m left join (
      select acid, debit, credit from openingbal where yearid = p_year
      union all select d.acid, d.debit, d.credit from ptransdetails d join payment h on h.pmtid = d.pmtid where h.transdate between p_from and p_to and h.yearid = p_year
      union all select d.acid, d.debit, d.credit from rtransdetails d join receipts h on h.rcpid = d.rcpid where h.transdate between p_from and p_to and h.yearid = p_year
      union all select d.acid, d.debit, d.credit from jtransdetails d join journal h on h.jvid = d.jvid where h.transdate between p_from and p_to and h.yearid = p_year
    ) x on x.acid = m.acid
    where m.compid = p_comp and not exists (select 1 from acgroups g where g.acgroupid = m.acgroupid and g.groupname in ('SALES', 'PURCHASE'))
    group by m.acid, m.accode, m.acname, m.actype)
  select accode, acname, acid,
    case when actype = 'D' and deb >= cred then deb - cred else 0 end,
    case when actype = 'D' and deb >= cred then 0 else abs(case when actype = 'D' then deb - cred else cred - deb end) end
  from t where deb <> cred order by accode
$$;

-- Lines of a contract item already on T&M invoices (labour, equipment, material).
create function prcjobprojlnk_getpartialcontract(p_proj integer, p_contract integer, p_comp integer, p_item integer) returns table (category text, regrate double precision, labid integer, laborrateid integer) language sql stable as
  'select category, coalesce(regrate, 0), labid, laborrateid from prcjobprojlcon where contractid = p_contract and contractitemid = p_item and compid = p_comp';
create function prcjobprojecon_getpartialcontract(p_proj integer, p_contract integer, p_item integer, p_comp integer) returns table (itemcode text, itemname text, rate double precision, unitcode text, itemid integer, equipmentrateid integer) language sql stable as
  'select itemcode, itemname, coalesce(regrate, 0), unitcode, itemid, equipmentrateid from prcjobprojecon where contractid = p_contract and contractitemid = p_item and compid = p_comp';
create function prcjobprojmcon_getpartialcontract(p_proj integer, p_contract integer, p_item integer, p_comp integer) returns table (itemcode text, itemname text, rate double precision, unitcode text, itemid integer, matrateid integer) language sql stable as
  'select itemcode, itemname, coalesce(regrate, 0), unitcode, itemid, matrateid from prcjobprojmcon where contractid = p_contract and contractitemid = p_item and compid = p_comp';
-- Reports: the sales-order tables of the sales order slip, the filter dialog's project lookup by number
create table ar_order_mast (or_no integer, or_activestatus integer, or_postbyid integer, prod_code text, prod_qty integer, cust_code text, cust_name text, g_no text, g_add1 text, a_code text, a_name text, sdate timestamp, edate timestamp, unit_price double precision, gross double precision, amount double precision);
create table ar_order_dtl (or_no integer, prod_code text, item_no integer, sln_code text, sln_name text, rbh_code text, rbh_name text, amount1 double precision, amount2 double precision, amount3 double precision, amount4 double precision, amount5 double precision, amount6 double precision);
alter table projects add column projectno text, add column companyid integer;

-- Purchasing and Inventory & Production: the stock-on-hand list's parts and closing quantities.
create table partheader (partid text primary key, partname text, partrepname text, partrepmodel integer);
create table stockclosingparts (partid text, quantity double precision);
-- Auto-reorder (ReorderForm): an item whose stock is below its minimum (mslqty) is an OnGoing
-- reorder of its reorder quantity from its supplier, the delivery location left to the user; an
-- item's rates and discounts on the purchase orders of a supplier; the supplier's compliance items;
-- the tax codes by the names the form reads.
create view vwautoreorder as select itemid, itemcode, itemname, suppid, suppname, reoqty, null::text shiploc, null::text shipaddress,
  null::integer shipaddrid, unitcode, case when coalesce(curstock, 0) < mslqty then 'OnGoing' end status, compid from item;
create view vwqtyonbalgrretoutstockreqc as select d.itemid, h.suppid shiploc, h.compid, d.unitcost rate, d.unitcost unitrate, d.ratedisc
  from podetail d join poheader h on h.poid = d.poid;
create view vwsuppliercompliance as select suppid, complid, complcode, complname from suppcompliance;
alter table item add unitcost double precision;
alter table tmppos add poid integer;
create view pytax as select id taxid, taxcode code, taxname, taxrate rate, compid from taxmaster;
-- The production orders' list (ProductionOrderForm): orders, their bills of materials and items.
create table tcq_prodorderh (tid integer primary key, docno text, docdate timestamp, duedate timestamp, itemid integer, qty double precision, bomid integer,
  cancelled integer, companyid integer, yearid integer);
create table tcq_bomh (tid integer primary key, bomno text, bomdate timestamp);
create table itemmast (tid integer primary key, itemcode text, itemname text);

-- Accounting & Documents: the tables and views the literal SQL of these jobs names
-- The account lookup (Account.ShowList) filters by the group's type and its callers read the id as
-- acc_id (the default accounts screen) and accountid (the report filter dialog).
create view accounts as select a.*, a.accid as acc_id, a.accid as accountid, g.grouptype from account a left join accountgroup g on g.groupid = a.groupid;
create table invoiceheader (invid integer primary key, custid integer, invdate timestamp, netamount double precision, compid integer, yearid integer);
create table crnoteheader (cnoteid integer primary key, cnotedate timestamp, compid integer, yearid integer);
create table crnotedetail (cnotedid integer primary key, cnoteid integer, accid integer, dbamt double precision, cramt double precision);
create table recinvoiceheader (invid integer primary key, suppid integer, invdate timestamp, netamount double precision, compid integer, yearid integer);
create view fin_year as select *, periodname as sno from finyear;
create view vw_findates as select periodname as sno, fromdate as fd, todate as td, status, inuse, compid, yearid, '' as msg from finyear;

-- Setup / system utilities: the company and period lists CompanyPeriodForm reads (comp, comp_document).
create view comp as select compid, compname as name from company;
create view comp_document as select compid, periodname as name, fromdate as datefrom, todate as dateto, yearid, status as closed from finyear;

-- Reports: the documents of the purchase journal report (ReportPurchaseJournal): each supplier invoice ('INV P') and subcontract invoice ('INV SC') by id.
create view v_emp as select suppid as supp, journalid as doc, 'INV P'::text as flag, compid from purchasejournal union all select suppid, id, 'INV SC', compid from subcontractinvoice;
-- Projects & contracts: a contract's items as ProjContractItem.ShowList lists them and TmInvoiceForm picks one
-- (voamt, the variation amount, none since no variation is held).
create view vw_projcontractitem as select *, 0::double precision as voamt from projcontractitem;
-- Accounting & Documents: recurring invoices' list tables, the submittal list (by company and year),
-- the e-mail template list and the sender's template columns, frmAttachment's attachment list
create table dt_recurrinvheader (recurinvid integer primary key, recurrednum integer, recurrnum integer, recurrstart timestamp, custname text, recurramt double precision, status text, lastruncal timestamp, compid integer, yearid integer);
create table dt_recurrinvdetail (recurinvid integer);
create table pur_submittal (pur_submittalid integer, compid integer, sy_yearid integer, otherexpensesid integer, fieldexp text);
alter table emailtemplates add column et_id integer generated always as (emailtid) stored, add column et_templatename text generated always as (templatename) stored,
  add column emailtemplate text generated always as (templatename) stored, add column cmpid integer generated always as (compid) stored;
create view emailtemplate as select emailtid as emailtemplateid, templatename as emailtemplate, esid as mailagentid, compid as cmpid from emailtemplates;
create view attachments as select *, screenid as atscreenid, case when attachdata is null then 1 else 0 end as atsavetype from attachment;
-- Setup / system utilities: the lookup lists ItemCategory.ShowList and ItemGroup.ShowList read.
create view lkpitemcategory as select icid, iccode, icname, compid, issystem from itemcategory;
create view lkpitemgroup as select igid, igcode, igname, compid from itemgroup;
-- Accounting: the company periods DateRangeDialog checks a new period against; recurring invoice templates the generation picks.
create table valrarix_company (id integer primary key, comp_parent integer, comp_fpstart timestamp, comp_fpend timestamp, comp_del_mk integer);
create table finrecurinvht (recurinvid integer primary key, invno text, prefix text, firstno integer, counterlen integer, frequency text, startdate timestamp, enddate timestamp, noenddate integer, sortid integer, hasddt integer, compid integer, yearid integer);
-- Printouts: a T&M invoice's items and their labour, equipment and material lines by item
-- (TmInvoiceForm.Print). The labour lines also give the screen's labour table its rows, with the
-- line's labour category as labid, and the equipment lines their rate's id as equipmentrateid, the
-- name of the screen's equipment table (TmInvoiceForm.LoadCostDetails).
create view vw_tminvitem as select t.*, t.id as invcol_grp_item_keyno from tmconitem t;
create view vw_tminvlab as select t.*, t.tmconitemid as invcol_grp_item_keyno, t.tmlabcostid as invlab_keyno, t.laborid as labid from tmlabcost t;
create view vw_tminvequip as select t.*, t.tmconitemid as invcol_grp_item_keyno, t.id as invequip_keyno, t.equiprateid as equipmentrateid from tmequipcost t;
create view vw_tminvmat as select t.*, t.tmconitemid as invcol_grp_item_keyno, t.tmmatcostid as invmat_keyno from tmmatcost t;
-- The reports' relations. Supplier balances (57, 63, 64, 94): a supplier's
-- purchase journal entries and the cash (CV) and bank (BV) voucher lines that pay them, each line
-- tied to its entry by refid and refno (the entry's id and invoice number, as PurchaseJournalForm
-- writes them); subcontract invoices stay out, their key column being hidden. v_ap_out: the entries
-- still owing, invamt what is owed; v_supp: every entry by its journal (GL) date with what was paid;
-- v_supp_his: the payments by their voucher date. suppliers: a supplier's code by its id (Supplier's
-- key is hidden). Nothing holds a supplier invoice's due date (v_supp_dd, 61), a purchase order slip
-- (ap_order_mast, 96, its lines ap_order_dtl) nor the bills, receipts and vouchers of
-- tb, cb and ARB (62, 65-67), so those are tables. acct_details (104, 105): the BV and CV voucher
-- lines, dockey the line's key, posit its side.
create table suppliers (suppid integer, code text);
create view v_ap_out as select j.suppid, j.compid, j.invdate, j.payableamt - coalesce(sum(d.dbamt), 0) as invamt
  from purchasejournal j left join (select refid, refno, dbamt from cvdetail union all select refid, refno, dbamt from bvdetail) d on d.refid = j.journalid and d.refno = j.invno
  group by j.journalid having j.payableamt > coalesce(sum(d.dbamt), 0);
create view v_supp as select j.suppid, j.compid, j.journaldate as gldate, j.payableamt as invamt, coalesce(sum(d.dbamt), 0) as payamt
  from purchasejournal j left join (select refid, refno, dbamt from cvdetail union all select refid, refno, dbamt from bvdetail) d on d.refid = j.journalid and d.refno = j.invno
  group by j.journalid;
create view v_supp_his as select j.suppid, h.compid, h.jrdate as datepaid, d.dbamt as totpayamt
  from cvdetail d join cvheader h on h.entryid = d.entryid join purchasejournal j on j.journalid = d.refid and j.invno = d.refno
  union all select j.suppid, h.compid, h.jrdate, d.dbamt
  from bvdetail d join bvheader h on h.jrid = d.entryid join purchasejournal j on j.journalid = d.refid and j.invno = d.refno;
create table v_supp_dd (compid integer, glduedate timestamp, invamt double precision, payamt double precision);
create table ap_order_mast (order_no integer, activestatus integer, order_postbyid integer, prod_code text, prod_qty2 integer, cust_code text, cust_name text,
  g_no2 text, g_add1 text, a_code text, a_name text, order_date timestamp, unit_price double precision, gross double precision, amount double precision);
create table ap_order_dtl (order_no integer, prod_code text, item_no integer, sln_code text, sln_name text, rbh_code text, rbh_name text, amount1 double precision,
  amount2 double precision, amount3 double precision, amount4 double precision, amount5 double precision, amount6 double precision);
create table tb (companyid integer, companyname text, objid integer, objcode text, serno integer, billno text, billdate timestamp, billamt double precision,
  payamt double precision, totamt double precision, udf01 text, "會計日期" timestamp, "廠商/客戶" text, "科目" text, "傳票金額" double precision, "備註" text,
  "傳票型態" integer, "傳票摘要" text);
create table cb (companyid integer, companyname text, objid integer, objcode text, cbno text, cbdate timestamp, billdate timestamp, planamt double precision,
  totamt double precision, udf01 text, "會計日期" timestamp, "廠商/客戶" text, "科目" text, "備註" text, "傳票型態" integer, "傳票摘要" text);
create table arb (companyid integer, companyname text, objid integer, objcode text, billdate timestamp, billamt double precision, totamt double precision,
  udf01 text, "單號" text, "註冊號碼" timestamp, "會計日期" timestamp, "廠商/客戶" text, "科目" text, "單據金額" double precision, "沖帳金額" double precision,
  "傳票金額" double precision, "備註" text, "傳票型態" integer, "傳票摘要" text);
create view acct_details as
  select entryid, bvid as dockey, accid as acctid, case when dbamt > 0 then dbamt else cramt end as tprice, acctype as accttype, case when dbamt > 0 then 'DEBIT' else 'CREDIT' end as posit from bvdetail
  union all select entryid, slno, accid, case when dbamt > 0 then dbamt else cramt end, acctype, case when dbamt > 0 then 'DEBIT' else 'CREDIT' end from cvdetail;
-- Reports in the code's Access SQL: what they read that the program's own tables don't hold, with the
-- columns the code names (ReportExporter.DeliveryOrders.cs: delivery orders and what goes with them;
-- ReportExporter.Timekeeping.cs: time keeping; ReportExporter.SlipsAndContracts.cs: sales enquiries).
-- tktransactions and tsassignment take no Position or FullN: the reports add those.
create table deliveryorder (doid integer primary key, dono text, dodate timestamp, dekati integer, keterangan text, inputby text, sjno text, custid integer, ckecked integer, suratjalantext text, kedana integer, compid integer, nopol text, shipname text, bargename text, qtylt double precision);
create table deliveryorderd (doid integer, notaid integer, sjdpcuno text);
create table nota (notaid integer primary key, notano text);
create table deliveryreturorder (doid integer, dono text, dodate timestamp, shipname text, bargename text, qtylt double precision, compid integer);
create table transferorder (transferid integer primary key, doid integer, dono text, dodate timestamp, bargename text, qtylt double precision, compid integer);
create table transferorderd (transferid integer, shipname text);
create table adjustmentorder (doid integer, dono text, dodate timestamp, shipname text, bargename text, qtylt double precision, compid integer);
create table dataprintuldo (doid integer, dodate timestamp, sjno text, nopol text, printdate timestamp, compid integer, yearid integer);
alter table customer add column custaddress text, add column custabbr text, add column catid integer;
create table tktransactions (labornum integer, laborrateid integer, moddate timestamp, amount double precision, workgrp text, compid integer);
create table tsassignment (ind integer, labornum integer, assigndate timestamp, laborrateid integer, compid integer);
create table repository (code text, reposit text);
alter table employee add column labornum integer, add column fulln text, add column position text;
alter table labortemplate add column laborcatname text, add column labornumss integer;
alter table laborrates add column laborrate_id integer, add column laborcatname text;
create table sal_mast (sal_no integer, comp_id integer, cust_code integer, cust_name text, prod_code text, prod_qty double precision, sal_dt timestamp, post_by text, post_on timestamp, purchase_or_enquiry_flag integer, ref_code integer);
create table sal_transdtl (sal_no integer, prod_desc text, unt_name text, comp_id integer, vo_no integer, item_code text, qty double precision, amount double precision, sdate timestamp, edate timestamp);
-- Project, purchasing and production screens: the lists of the project status codes (ProjStatCodeForm's ProjStats) and item groups (ItemEditorForm2's ChgTypes).
create view projstats as select * from projstatcode;
create view chgtypes as select * from itemgroup;
-- The subcontract progress list's order and id column (its key's own name is hidden); the unit and
-- location columns the production entry and subcontract progress screens read from the cached
-- settings rows (QueryCache.GlobalQuery, ConfigQuery).
alter table subcontractprogentry add column subcontractprogid integer;
alter table erpconfig_detail add unit_id integer, add stunit_code text, add location_id integer, add location_name text, add utypeid integer, add unitid integer, add unitname text;
-- The production order printout (ProductionOrderForm.Print): the order's header and its material lines.
create table tx002912 (tid integer primary key);
create table tcq_prodorderd (tid integer primary key, dtid integer, mtid integer, material text, itemname text, mtype text, qty double precision,
  basicqty double precision, freeqty double precision, rate double precision, amount double precision, location integer, freeitemid integer);
-- Accounting and document screens: SQL Server's IIF; the lists of the advance settlement (idSALES),
-- the payment voucher (tmpFingerPrint, its status APPROVED or REJECTED by rejreason) and the
-- requisitions (reqheader's list columns; items, which the item codes are read from).
create function iif(boolean, anycompatible, anycompatible) returns anycompatible language sql immutable as 'select case when $1 then $2 else $3 end';
create table idsales (id integer primary key, idattach integer, filename text, iissalesorder integer, createdon timestamp, modifiedon timestamp, filepath text, compid integer);
create table tmpfingerprint (docid integer primary key, docno text, docdate timestamp, doctype text, description text, empid integer, rejreason text, appby text, rejby text, compid integer, yearid integer,
  status text generated always as (case when rejreason is null then 'APPROVED' else 'REJECTED' end) stored);
alter table reqheader add column rhid integer generated always as (reqid) stored, add column rhdate timestamp generated always as (reqdate) stored, add column pono text, add column podate timestamp,
  add column deldate timestamp, add column amended text, add column createdby text, add column createdon timestamp, add column modifiedby text, add column modifiedon timestamp,
  add column approvedby text, add column approvedon timestamp, add column checkby text, add column checkon timestamp;
create view items as select * from item;
-- The default accounts' screen: the settings and bank accounts by co_id, the bank list's columns, the
-- bank transactions' accounts (cb_bankac).
alter table accountsettings add column co_id integer generated always as (compid) stored;
alter table bankaccounts add column co_id integer generated always as (compid) stored, add column acc_id integer generated always as (accid) stored,
  add column accno text generated always as (bankaccno) stored, add column "order" integer, add column status text, add column memo text, add column bankcode boolean;
create table cb_bankac (absid integer primary key, acc_id integer, co_id integer);
-- The payment voucher's printout (PaymentVoucherForm.Print): the document, its requisition lines and
-- their type, the supplier's address book entry.
create table rfq (docid integer primary key, reqno integer, suppid integer, notes text, compid integer);
create table purchreq_det (reqno integer, itemcode text, qty double precision);
create table purchacereq (docid integer primary key, code text, description text);
create table account_book (accountid integer primary key, fname text, addline1 text, addline2 text, addline3 text, addline4 text, addline5 text, addline6 text, addcountry text, fcuyc text, fcutc text, fcutm text);
-- Progress billing and ship addresses: the bills' list and record with their project, payment
-- term and contract (ProgressBillingForm, ProgBillHeader's read-only columns); the ship-address
-- list ShipAddrForm reads.
create view vw_progbillheader as select h.*, p.projcode, p.projname, t.paytermcode, t.paytermdesc, c.contractno, c.contractdesc, c.contractdate
  from progbillheader h left join projects p on p.projectid = h.projectid left join payterm t on t.paytermid = h.paytermid
  left join projcontract c on c.projcontractid = h.projcontractid;
create view com_shipaddr as select * from shipaddr;
-- The recurring invoice's account lines, keyed by their own id, not by the account they post to.
alter table recurraccount drop constraint recurraccount_pkey, add column recurraccid integer primary key;
-- Production orders and subcontract progress. ProductionOrderForm saves and opens its order
-- through ProdOrdHeader and its lines through ProdOrdDetail, while its list, printout and actions
-- read TCQ_PRODORDERH, TX002912 and TCQ_PRODORDERD: these are the same rows under the names the
-- literal SQL gives them; tcq_stock is the stock its save checks each line against.
alter table prodordheader add cancelled integer;
drop table tcq_prodorderh, tx002912, tcq_prodorderd;
create view tcq_prodorderh as select prodid tid, prodno docno, proddate docdate, schdate duedate, itemid, qty, bomid, cancelled, compid companyid, yearid from prodordheader;
create view tx002912 as select prodid tid from prodordheader;
create view tcq_prodorderd as select d.*, prodorddetailid tid, prodid dtid, prodid freeitemid, ditemid mtid, ditemcode material, ditemname itemname, itemtype mtype,
  dqty qty, null::double precision basicqty, issqty freeqty, dlocid location from prodorddetail d;
create table tcq_stock (itemid integer, locationid integer, mtype text, costprice double precision);
-- SubcontractProgressForm's literal SQL reads the subcontract, its cost rows and the progress rows
-- (ctid as ct_id, see README), each progress row's phase key first, where its delete log reads it.
create table subcontract (subcontractid integer primary key, name text, address text, descr text, taxgid integer, subcontractstatid text, deleted integer);
create table subcontractprogcost (contractprogcostid integer primary key, contractprogphaseid integer, subphaseid integer, ct_id integer, code text, descr text,
  unitdescr text, unitname text, totalunits double precision, unitrates double precision, totalcost double precision, completedcost double precision,
  lastcompletecost double precision, lastcompleteunits double precision, name text, address text, taxgid integer, deleted integer);
create table subcontractprogphase (subphaseid integer, subcontractprogid integer, contractprogphaseid integer, contractprogcostid integer, ct_id integer, code text,
  descr text, unitdescr text, unitname text, unitqty double precision, unitrates double precision, totalcost double precision, currcompletecost double precision,
  currcomp double precision, completedcost double precision, taxgid integer, deleted integer);
-- Lookups of project phases, cost types and estimates, the sale invoices the advance settlement
-- lists and the ship address screen's city by its name: wprojphases and wprojcosttype give the
-- phase's project as projid (and projectid, the cost types' order), estimate numbers its rows as
-- slno (the estimate's id), com_city names the city city_nm. Nothing holds a sale invoice's net,
-- received and settled amounts, so tblsaleinvoiceheader is a table.
create view wprojphases as select *, projectid as projid from projphases;
create view wprojcosttype as select c.*, p.projectid, p.projectid as projid from projcosttypes c join projphases p on p.projphaseid = c.projphaseid;
create view estimate as select estid as slno, * from estimates;
create view com_city as select *, cityname as city_nm from city;
create table tblsaleinvoiceheader (invid integer primary key, invno text, invdate timestamp, netamt double precision, recamt double precision, discamt double precision,
  settledamt double precision, custid integer, compid integer);
-- The delete checks of the setup screens (BaseForm.CheckDepend): the rows that refer to a cost type
-- (its ledger links), to a project status code (projects by their status) and to a country (states
-- by their country's code), under the names the screens give them.
create view costtypeglref as select * from revcosttypes;
create view prostatus as select p.*, s.statcodeid from projects p join projstatcode s on s.statcode = p.projstatus and s.compid = p.compid;
create view spdx_personal_state as select s.*, c.countryid from states s join country c on c.countrycode = s.countrycode;
-- The project, contract and contract item lookups (Projects, ProjContract and ProjContractItem's
-- ShowList): the projects; each contract, listed to every user.
create view logisticsproject as select * from projects;
create view vw_projcontract as select c.*, u.userid from projcontract c cross join users u;
-- Lookups of items, bills of materials, purchase orders and purchase journals (Item, BomHeader,
-- PoHeader, PoDetail, PurchaseJournal ShowList): the relations they list, over the tables that hold
-- those rows. An item's unit is the company's unit of its code; an order's reference (poref) is the
-- number of the order it came from, none when it came from none, and its delivery status is its
-- status; a journal has its supplier's name, and no table gives a journal a type, so none is 'primary'.
create view lkpunitmeasure as select id as unitid from units;
create view tblitem as select i.itemid, i.itemcode, i.itemname, i.unitcode, i.unitqty, i.curstock, i.reoqty, i.icid, i.compid, u.id as unitid, i.itemtext
  from item i left join units u on u.unitcode = i.unitcode and u.compid = i.compid;
create view billofmaterialheader as select * from bomheader;
create view tblpoheader as select h.*, coalesce(f.pono, '') as poref from poheader h left join poheader f on f.poid = h.frompoid;
create view vw_poheader as select h.*, p.projcode, h.status as deliverstatus from tblpoheader h left join projects p on p.projectid = h.projectid;
create view vw_podetail as select * from podetail;
create view purchjournalsview as select j.*, s.suppname, ''::text as type from purchasejournal j left join supplier s on s.id = j.suppid;
-- The retention invoice's project and customer reads (RetainInvoiceForm): proj gives a project's
-- contract under the names the screen reads (its number, description, date, term and its id, the
-- contract's id and customer), debtor a customer with its bill address, phone, fax and e-mail;
-- nothing holds a customer's contact name.
create view proj as select c.projectid as projid, c.compid, c.yearid, c.contractno as agentid, c.contractdesc as projcname, c.contractdate as projcompletedate,
  c.paytermcode, c.paytermdesc, c.paytermid, c.projcontractid as projconitemline, c.custid as debid from projcontract c;
create view debtor as select custid as debid, custname as debname, billaddr as debaddress, ''::text as debcontactname, billphone as debtel, billfax as debfax,
  billemail as debemail from customer;
-- The T&M invoice (79) made from its screen: its labour categories; the project's contract with its
-- term and customer, which the project pick fills; the tax codes as its item pick reads them (the
-- customer's name and bill address it reads are customer's generated columns name, address ...);
-- the cost lines already on invoices, with their invoice's project and contract, which the save
-- checks against the item's amount.
create view taxtype as select id as taxtypeid, taxcode as taxtypecode, taxname as taxtypedesc, taxrate as taxtyperate from taxmaster;
create view labour as select id as labourid, laborcatname as labourcode, id as seqno from laborcategory;
create function prcjobprojlnk_getparentidtminv(integer, integer, integer, integer, integer)
  returns table (contractcode text, contractdesc text, contractdate timestamp, paytermcode text, paytermdesc text, paytermid integer, contractid integer, customerid integer)
  language sql stable as 'select c.contractno, c.contractdesc, c.contractdate, c.paytermcode, c.paytermdesc, c.paytermid, c.projcontractid, c.custid
  from projcontract c where c.projectid = $1 and c.compid = $4 and c.yearid = $5 order by c.projcontractid limit 1';
create view vw_prjcontractlablink as select l.*, t.projectid as projid, t.projcontractid as contractid from tmlabcost l join tminvoice t on t.tminvid = l.tminvid;
create view vw_prjcontractequiplink as select l.*, t.projectid as projid, t.projcontractid as contractid from tmequipcost l join tminvoice t on t.tminvid = l.tminvid;
create view vw_prjcontractmatlink as select l.*, t.projectid as projid, t.projcontractid as contractid from tmmatcost l join tminvoice t on t.tminvid = l.tminvid;
-- The retention invoice's account lines under the name and invoice column its delete log reads
-- (RetainInvoiceForm's DeleteTables, by the header's key retinvid).
create view retaininvaccount as select a.*, a.invid as retinvid from retinvaccount a;
-- The receipts against an invoice that Payments reads, over the receipt lines
-- (payrecdetail: the invoice, the amount) and their receipt (payrecheader: date, reference,
-- invoice kind 'PG'/'TM'/'RE', company), paymentid being the receipt's id. A receipt is posted when
-- a payment row carries its id with post = 1 (Payments: "only receipts whose payment row has
-- post = 1 count as received"); the others wait in paymentsposttemp.
create view payments as select d.preid, h.precdate as recdate, d.recamt, h.refno, d.invid, h.invtype, h.compid, d.precid as paymentid
  from payrecdetail d join payrecheader h on h.precid = d.precid;
create view paymentsposttemp as select p.* from payments p where not exists (select 1 from payment pm where pm.paymentid = p.paymentid and pm.post = 1);
-- The T&M invoice screen's (79) contract item rates, by
-- contract (its number as contractcode, project as projid, company and year): labour from
-- laborrates (category as labourcode, laborid as resourceid, regrate as laborrate, its key as
-- laborrateid), equipment from equiprates and material from materialrates (itemname as itemdesc,
-- rate as equiprate / matrate, the company's unit of its code as unitid); prcjobproc the contract
-- labour lines' resources (labid as prcprojid) and hours. laborrate, equipmentrate and matrate are
-- every rate with its template's company. Nothing holds a cost code or marks a default rate.
create view vw_prjcontractlab as select r.contractitemid, c.contractno as contractcode, c.contractdesc, i.taxid, c.projcontractid as contractid,
  r.category as labourcode, r.laborid as resourceid, null::text as costcode, r.regrate as laborrate, null::integer as unitid, r.id as laborrateid,
  c.projectid as projid, c.compid, c.yearid
  from laborrates r join projcontractitem i on i.contractitemid = r.contractitemid join projcontract c on c.projcontractid = i.projcontractid;
create view prcjobproc as select labid as prcprojid, tothours as totalhours from prcjobprojlcon;
create view vw_prjcontractequip as select r.contractitemid, c.contractno as contractcode, c.contractdesc, c.projcontractid as contractid, r.itemcode, r.itemid,
  r.itemname as itemdesc, r.unitcode, null::text as costcode, r.rate as equiprate, u.id as unitid, c.projectid as projid, c.compid, c.yearid
  from equiprates r join projcontractitem i on i.contractitemid = r.contractitemid join projcontract c on c.projcontractid = i.projcontractid
  left join units u on u.unitcode = r.unitcode and u.compid = c.compid;
create view vw_prjcontractmat as select r.contractitemid, c.contractno as contractcode, c.contractdesc, c.projcontractid as contractid, r.itemcode, r.itemid,
  r.itemname as itemdesc, r.unitcode, null::text as costcode, r.rate as matrate, u.id as unitid, c.projectid as projid, c.compid, c.yearid
  from materialrates r join projcontractitem i on i.contractitemid = r.contractitemid join projcontract c on c.projcontractid = i.projcontractid
  left join units u on u.unitcode = r.unitcode and u.compid = c.compid;
create view laborrate as select r.id as laborrateid, t.compid, r.regrate as laborrate, 0 as isdefaultrate, r.category as labourcode, null::text as costcode,
  r.laborid as resourceid from laborrates r left join labortemplate t on t.id = r.labtempid;
create view equipmentrate as select r.rateid as equipmentrateid, t.compid, r.rate as equiprate, r.itemid, r.itemcode, 0 as defaultrate, r.unitcode
  from equiprates r left join labortemplate t on t.id = r.labtempid;
create view matrate as select r.rateid as matrateid, t.compid, r.unitcode, r.rate as matrate, r.itemid, r.itemcode
  from materialrates r left join labortemplate t on t.id = r.labtempid;
