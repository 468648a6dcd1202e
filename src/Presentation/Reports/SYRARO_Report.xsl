<?xml version="1.0" encoding="utf-8"?>
<!-- SYRARO_Report.xsl: XSLT 1.0 sheet that turns the saved result XML (MainResult, root "Diagnostic")
     into the full HTML diagnostic report (<name>.html). Used by MainViewPresenter.GenerateReport. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>

  <!-- 0 OK, 1 Warning, 2 Error, 3 Not run, 4 Ignore -->
  <xsl:template name="result">
    <xsl:param name="r"/>
    <xsl:choose>
      <xsl:when test="$r = 0">OK</xsl:when>
      <xsl:when test="$r = 1">Warning</xsl:when>
      <xsl:when test="$r = 2">Error</xsl:when>
      <xsl:when test="$r = 3">Not run</xsl:when>
      <xsl:when test="$r = 4">Ignore</xsl:when>
      <xsl:otherwise>&#160;</xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="yesno">
    <xsl:param name="b"/>
    <xsl:choose>
      <xsl:when test="$b = 'true'">yes</xsl:when>
      <xsl:otherwise>no</xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="cell">
    <xsl:param name="v"/>
    <td>
      <xsl:choose>
        <xsl:when test="string($v) != ''"><xsl:value-of select="$v"/></xsl:when>
        <xsl:otherwise>&#160;</xsl:otherwise>
      </xsl:choose>
    </td>
  </xsl:template>

  <xsl:template match="/Diagnostic">
    <html>
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
        <title>SYRARO Admin Tool - Diagnostic Report</title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; margin-bottom: 8px; }
          th, td { border: 1px solid #999; padding: 2px 6px; text-align: left; vertical-align: top; }
          th { background: #ddd; }
        </style>
      </head>
      <body>
        <h1>SYRARO Admin Tool - Diagnostic Report</h1>
        <table>
          <tr><th>Site ID</th><xsl:call-template name="cell"><xsl:with-param name="v" select="SiteID"/></xsl:call-template></tr>
          <tr><th>Site name</th><xsl:call-template name="cell"><xsl:with-param name="v" select="SiteName"/></xsl:call-template></tr>
          <tr><th>SYRARO version</th><xsl:call-template name="cell"><xsl:with-param name="v" select="SYRAROVersion"/></xsl:call-template></tr>
          <tr><th>HUSB version</th><xsl:call-template name="cell"><xsl:with-param name="v" select="HUSBVersion"/></xsl:call-template></tr>
          <tr><th>Analysis period</th><td><xsl:value-of select="StartTime"/> - <xsl:value-of select="EndTime"/></td></tr>
          <tr><th>Last run</th><xsl:call-template name="cell"><xsl:with-param name="v" select="LastRunTime"/></xsl:call-template></tr>
          <tr><th>Mode</th><td><xsl:choose>
            <xsl:when test="LocalMode = 'true'">Run on the SYRARO server</xsl:when>
            <xsl:otherwise>Remote (Server tab not run)</xsl:otherwise></xsl:choose></td></tr>
          <tr><th>Result</th><td><xsl:call-template name="result"><xsl:with-param name="r" select="MainDiagnosticResult"/></xsl:call-template></td></tr>
          <tr><th>Message</th><xsl:call-template name="cell"><xsl:with-param name="v" select="MainMessage"/></xsl:call-template></tr>
        </table>
        <xsl:apply-templates select="InstallationDiagnostic | ServerDiagnostic | SystemDiagnostic | HVACDiagnostic"/>
      </body>
    </html>
  </xsl:template>

  <!-- one tab -->
  <xsl:template match="InstallationDiagnostic | ServerDiagnostic | SystemDiagnostic | HVACDiagnostic">
    <h2><xsl:value-of select="substring-before(name(), 'Diagnostic')"/></h2>
    <p>Tab result: <b><xsl:call-template name="result"><xsl:with-param name="r" select="DiagnosticResult"/></xsl:call-template></b>;
       reviewed: <b><xsl:call-template name="yesno"><xsl:with-param name="b" select="ReviewChecked"/></xsl:call-template></b></p>
    <table>
      <tr><th>Item</th><th>Result</th><th>Summary</th><th>Acknowledged</th></tr>
      <xsl:for-each select="*[DiagnosticResult]">
        <tr>
          <td><xsl:value-of select="name()"/></td>
          <td><xsl:call-template name="result"><xsl:with-param name="r" select="DiagnosticResult"/></xsl:call-template></td>
          <xsl:call-template name="cell"><xsl:with-param name="v" select="Summary"/></xsl:call-template>
          <td><xsl:call-template name="yesno"><xsl:with-param name="b" select="AckChecked"/></xsl:call-template></td>
        </tr>
      </xsl:for-each>
    </table>
    <xsl:apply-templates select="*[DiagnosticResult]" mode="detail"/>
  </xsl:template>

  <!-- item details: other simple values, then one table per list -->
  <xsl:template match="*" mode="detail">
    <xsl:variable name="values" select="*[not(*)][not(self::AckChecked or self::DiagnosticResult or self::Summary)]"/>
    <xsl:variable name="lists" select="*[*]"/>
    <xsl:if test="$values or $lists">
      <h3><xsl:value-of select="name()"/></h3>
      <xsl:if test="$values">
        <table>
          <xsl:for-each select="$values">
            <tr><th><xsl:value-of select="name()"/></th><xsl:call-template name="cell"><xsl:with-param name="v" select="."/></xsl:call-template></tr>
          </xsl:for-each>
        </table>
      </xsl:if>
      <xsl:for-each select="$lists">
        <p><xsl:value-of select="name()"/> (<xsl:value-of select="count(*)"/>)</p>
        <xsl:call-template name="table"><xsl:with-param name="rows" select="*"/></xsl:call-template>
      </xsl:for-each>
    </xsl:if>
  </xsl:template>

  <!-- generic table: columns = child element names of the first row -->
  <xsl:template name="table">
    <xsl:param name="rows"/>
    <xsl:variable name="cols" select="$rows[1]/*"/>
    <table>
      <tr><xsl:for-each select="$cols"><th><xsl:value-of select="name()"/></th></xsl:for-each></tr>
      <xsl:for-each select="$rows">
        <xsl:variable name="row" select="."/>
        <tr>
          <xsl:for-each select="$cols">
            <xsl:variable name="n" select="name()"/>
            <xsl:call-template name="cell"><xsl:with-param name="v" select="$row/*[name() = $n]"/></xsl:call-template>
          </xsl:for-each>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
